/*
 * Wraps one optional 32-bit session identifier and moves it to and from a Thrift protocol stream.
 * Assigning SessionId raises __isset.SessionId, and that flag alone decides whether Write emits
 * field 1 and whether ToString shows it. Read sets the value and the flag only when field 1
 * arrives as I32.
 */
namespace Protocol
{
    [global::System.Serializable]
    public class TwUserId : Thrift.Protocol.TBase
    {

        private int _SessionId;

        public Isset __isset;
        [global::System.Serializable]
        public struct Isset {
            public bool SessionId;
        }

        /// <summary>
        /// Zero is a valid assigned value. After SessionId = 0 the field is written, whereas an
        /// untouched instance writes nothing.
        /// </summary>
        public int SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                __isset.SessionId = true;
                this._SessionId = value;
            }
        }

        public TwUserId() {
        }

        /// <summary>
        /// Anything other than field 1 as I32 is skipped. An empty struct, or one with a mistyped
        /// field 1, therefore reads without error and leaves SessionId and its flag as they were. A
        /// repeated field 1 keeps the last value.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Balanced in finally, so a failed read still restores the protocol's depth counter.
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                SessionId = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TwUserId");
                oprot.WriteStructBegin(struc);
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                // With the flag clear, the output holds only the stop marker, which a reader
                // treats as an empty struct.
                if (__isset.SessionId) {
                    field.Name = "SessionId";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(SessionId);
                    oprot.WriteFieldEnd();
                }
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Yields "TwUserId(SessionId: 42)" when SessionId has been set to 42, and "TwUserId()"
        /// otherwise.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TwUserId(");
            bool __first = true;
            if (__isset.SessionId) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SessionId: ");
                __sb.Append(SessionId);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

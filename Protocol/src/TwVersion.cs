/*
 * Describes a version over Thrift as four integers and an optional text string. Each property
 * setter records presence in __isset. Write emits the flagged fields in id order from 1 to 5, then
 * a stop marker, while Read accepts fields in any order and assigns them through the setters. A
 * round trip therefore keeps which fields were set, not just their values, and ToString lists the
 * same flagged fields.
 */
namespace Protocol
{
    /// <summary>
    /// Every field is optional and goes out only once assigned through its property or read from a
    /// stream. Field ids 1 to 5 and their wire types are the contract with peers.
    /// </summary>
    [global::System.Serializable]
    public class TwVersion : Thrift.Protocol.TBase
    {

        private int _MajorNum;

        private int _MinorNum;

        private int _Language;

        private int _Country;

        private string _Info;

        /// <summary>
        /// A public struct field, so flags can be read or cleared in place. An unassigned int
        /// defaults to 0, and only its flag tells it apart from an assigned 0.
        /// </summary>
        public Isset __isset;
        [global::System.Serializable]
        public struct Isset {
            public bool MajorNum;
            public bool MinorNum;
            public bool Language;
            public bool Country;
            public bool Info;
        }

        /// <summary>
        /// The getter returns the stored value whether or not the flag is set, so check
        /// __isset.MajorNum to tell 0 from absent.
        /// </summary>
        public int MajorNum
        {
            get
            {
                return _MajorNum;
            }
            set
            {
                // Setting the flag in the setter is what makes the value go out on Write. Writing
                // _MajorNum directly would leave it unsent.
                __isset.MajorNum = true;
                this._MajorNum = value;
            }
        }

        public int MinorNum
        {
            get
            {
                return _MinorNum;
            }
            set
            {
                __isset.MinorNum = true;
                this._MinorNum = value;
            }
        }

        public int Language
        {
            get
            {
                return _Language;
            }
            set
            {
                __isset.Language = true;
                this._Language = value;
            }
        }

        public int Country
        {
            get
            {
                return _Country;
            }
            set
            {
                __isset.Country = true;
                this._Country = value;
            }
        }

        public string Info
        {
            get
            {
                return _Info;
            }
            set
            {
                // Assigning null still raises the flag, but Write and ToString also require a
                // non-null value, so a null Info is never sent.
                __isset.Info = true;
                this._Info = value;
            }
        }

        public TwVersion() {
        }

        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Raised before the struct is read and lowered in finally, so the protocol's nesting
            // count stays balanced when a read throws.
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
                    // Fields are matched by id, so the order a peer sends them in does not matter.
                    // Unknown ids fall to default and are skipped whole, which leaves the stream
                    // at the next field header.
                    switch (field.ID)
                    {
                        case 1:
                            // A wrong wire type for a known id is skipped instead of misread, so
                            // MajorNum keeps its previous value and flag.
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                MajorNum = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                MinorNum = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                Language = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                Country = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                Info = iprot.ReadString();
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
                    // Called after every non-stop field, whether it was stored or skipped, so the
                    // protocol's field framing stays paired.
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
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TwVersion");
                oprot.WriteStructBegin(struc);
                // Reused for every field, and each block overwrites Name, Type and ID before
                // WriteFieldBegin.
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                // The four ints need only their flag, so an assigned 0 is sent. For example,
                // MajorNum = 0 writes field 1 with the value 0.
                if (__isset.MajorNum) {
                    field.Name = "MajorNum";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(MajorNum);
                    oprot.WriteFieldEnd();
                }
                if (__isset.MinorNum) {
                    field.Name = "MinorNum";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 2;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(MinorNum);
                    oprot.WriteFieldEnd();
                }
                if (__isset.Language) {
                    field.Name = "Language";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 3;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(Language);
                    oprot.WriteFieldEnd();
                }
                if (__isset.Country) {
                    field.Name = "Country";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 4;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(Country);
                    oprot.WriteFieldEnd();
                }
                // The string is the only reference field, so it also needs a null check before
                // WriteString.
                if (Info != null && __isset.Info) {
                    field.Name = "Info";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 5;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(Info);
                    oprot.WriteFieldEnd();
                }
                // Must follow the last field, because Read loops until it meets this marker.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TwVersion(");
            // __first suppresses the separator before the first printed field. With MajorNum = 2
            // and Info = "x" set, the result is TwVersion(MajorNum: 2, Info: x).
            bool __first = true;
            // Fields appear in id order and only when flagged, as in Write, so the text shows what
            // would be sent.
            if (__isset.MajorNum) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("MajorNum: ");
                __sb.Append(MajorNum);
            }
            if (__isset.MinorNum) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("MinorNum: ");
                __sb.Append(MinorNum);
            }
            if (__isset.Language) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Language: ");
                __sb.Append(Language);
            }
            if (__isset.Country) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Country: ");
                __sb.Append(Country);
            }
            if (Info != null && __isset.Info) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Info: ");
                __sb.Append(Info);
            }
            // The closing parenthesis is added even when nothing is flagged, which gives
            // TwVersion().
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

/*
 * Holds a pair of 16-bit values and moves them to and from a Thrift protocol stream as a struct
 * with field IDs 1 and 2. Unlike the other structs here, both values are mandatory. Write always
 * emits them, and Read rejects a struct that lacks either one, so there is no per-field set
 * tracking.
 */
namespace Protocol
{
    [global::System.Serializable]
    public class TwFix32 : Thrift.Protocol.TBase

    {
        public short Whole { get; set; }

        public short Frac { get; set; }

        public TwFix32()
        {
        }

        /// <summary>
        /// Chains to the empty constructor, then copies the parameters straight into the properties
        /// with no range check.
        /// </summary>
        public TwFix32(short Whole, short Frac) : this()
        {
            this.Whole = Whole;
            this.Frac = Frac;
        }

        /// <summary>
        /// Fields may arrive in any order. Each is matched by ID and accepted only with type I16;
        /// otherwise it is skipped. A repeated ID overwrites the earlier value.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Pairs with the DecrementRecursionDepth in finally, so the protocol's nesting count
            // stays balanced even when a read or the required-field check throws.
            iprot.IncrementRecursionDepth();
            try
            {
                // These local flags record which required fields actually arrived. A field with
                // the right ID but the wrong type is skipped and leaves its flag false.
                bool isset_Whole = false;
                bool isset_Frac = false;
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
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                Whole = iprot.ReadI16();
                                isset_Whole = true;
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                Frac = iprot.ReadI16();
                                isset_Frac = true;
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
                // Checked only after the struct's stop marker and end have been consumed. Example:
                // a struct holding just field 1 as I16 sets Whole, then throws INVALID_DATA naming
                // Frac.
                if (!isset_Whole)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Whole not set", null);
                if (!isset_Frac)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Frac not set", null);
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Both fields are written unconditionally, so a default instance serializes as Whole 0,
        /// Frac 0.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TwFix32");
                oprot.WriteStructBegin(struc);
                // One TField instance is reused for both fields; its Name, Type and ID are all
                // reassigned before each WriteFieldBegin.
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                field.Name = "Whole";
                field.Type = Thrift.Protocol.TType.I16;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI16(Whole);
                oprot.WriteFieldEnd();
                field.Name = "Frac";
                field.Type = Thrift.Protocol.TType.I16;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteI16(Frac);
                oprot.WriteFieldEnd();
                // The stop marker is what ends the reader's field loop.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TwFix32(");
            __sb.Append("Whole: ");
            __sb.Append(Whole);
            __sb.Append(", Frac: ");
            __sb.Append(Frac);
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

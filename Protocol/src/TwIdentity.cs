/*
 * Describes an identity record of seven optional fields, one of them a nested TwVersion, and
 * converts it to and from a Thrift protocol stream. Every property setter also raises a matching
 * flag in the public __isset struct. Those flags, not the values, decide what Write emits and what
 * ToString shows. Read fills properties through the setters, so fields present in the stream end
 * up flagged, while absent ones keep their prior value and flag. No field is required, so an empty
 * struct reads without error.
 */
namespace Protocol
{
    [global::System.Serializable]
    public class TwIdentity : Thrift.Protocol.TBase
    {

        private TwVersion _Version;

        private int _ProtocolMajor;

        private int _ProtocolMinor;

        private long _SupportedGroups;

        private string _Manufacturer;

        private string _ProductFamily;

        private string _ProductName;

        /// <summary>
        /// This is a public mutable field rather than a property. Callers can therefore clear a
        /// flag directly, for example __isset.Manufacturer = false, to keep a value out of Write
        /// and ToString without touching the value. Nothing in this class ever resets a flag to
        /// false.
        /// </summary>
        public Isset __isset;
        [global::System.Serializable]
        public struct Isset {
            public bool Version;
            public bool ProtocolMajor;
            public bool ProtocolMinor;
            public bool SupportedGroups;
            public bool Manufacturer;
            public bool ProductFamily;
            public bool ProductName;
        }

        /// <summary>
        /// Assigning any value, null included, marks the field set. Write and ToString still skip
        /// it while it is null.
        /// </summary>
        public TwVersion Version
        {
            get
            {
                return _Version;
            }
            set
            {
                __isset.Version = true;
                this._Version = value;
            }
        }

        /// <summary>
        /// Zero counts as a value once assigned. Setting 0 flags the field and Write emits it,
        /// while an untouched default 0 is omitted.
        /// </summary>
        public int ProtocolMajor
        {
            get
            {
                return _ProtocolMajor;
            }
            set
            {
                __isset.ProtocolMajor = true;
                this._ProtocolMajor = value;
            }
        }

        public int ProtocolMinor
        {
            get
            {
                return _ProtocolMinor;
            }
            set
            {
                __isset.ProtocolMinor = true;
                this._ProtocolMinor = value;
            }
        }

        /// <summary>
        /// Stored and written as a full 64-bit value; nothing here interprets its bits.
        /// </summary>
        public long SupportedGroups
        {
            get
            {
                return _SupportedGroups;
            }
            set
            {
                __isset.SupportedGroups = true;
                this._SupportedGroups = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                __isset.Manufacturer = true;
                this._Manufacturer = value;
            }
        }

        public string ProductFamily
        {
            get
            {
                return _ProductFamily;
            }
            set
            {
                __isset.ProductFamily = true;
                this._ProductFamily = value;
            }
        }

        public string ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                __isset.ProductName = true;
                this._ProductName = value;
            }
        }

        /// <summary>
        /// Leaves every flag false, so a fresh instance writes a struct containing only the stop
        /// marker.
        /// </summary>
        public TwIdentity() {
        }

        /// <summary>
        /// Loops until the stop marker, dispatching on field ID. A field whose ID is unknown, or
        /// whose wire type does not match the expected one, is skipped and leaves the property and
        /// its flag unchanged. A repeated ID overwrites the earlier value.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Balanced by the decrement in finally. The nested Version.Read goes through the same
            // protocol, so depth grows by one per struct level.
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
                        // Field 1 must come as a Struct. Any other type for ID 1 is skipped, and
                        // Version stays as it was, possibly null.
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                // A fresh TwVersion is created for every occurrence, replacing any
                                // instance assigned before Read. The nested struct's contents are
                                // left to TwVersion.Read.
                                Version = new TwVersion();
                                Version.Read(iprot);
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                ProtocolMajor = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                ProtocolMinor = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.I64)
                            {
                                SupportedGroups = iprot.ReadI64();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                Manufacturer = iprot.ReadString();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 6:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                ProductFamily = iprot.ReadString();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 7:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                ProductName = iprot.ReadString();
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
                // Flags set before Read stay set, so reading into a reused instance merges the
                // stream's fields over the existing ones.
                iprot.ReadStructEnd();
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Emits fields in ID order 1 to 7, each only when its flag is set; reference-typed fields
        /// also need a non-null value. Example: after setting only ProtocolMajor = 2 and
        /// Manufacturer = null, the output holds field 2 as I32 with value 2, followed by the stop
        /// marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TwIdentity");
                oprot.WriteStructBegin(struc);
                // A single TField is reused. Every branch resets Name, Type and ID before writing,
                // so skipping a branch leaves no stale header behind.
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                if (Version != null && __isset.Version) {
                    field.Name = "Version";
                    field.Type = Thrift.Protocol.TType.Struct;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    // The nested struct writes itself between this field's begin and end markers.
                    Version.Write(oprot);
                    oprot.WriteFieldEnd();
                }
                if (__isset.ProtocolMajor) {
                    field.Name = "ProtocolMajor";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 2;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(ProtocolMajor);
                    oprot.WriteFieldEnd();
                }
                if (__isset.ProtocolMinor) {
                    field.Name = "ProtocolMinor";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 3;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(ProtocolMinor);
                    oprot.WriteFieldEnd();
                }
                if (__isset.SupportedGroups) {
                    field.Name = "SupportedGroups";
                    field.Type = Thrift.Protocol.TType.I64;
                    field.ID = 4;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI64(SupportedGroups);
                    oprot.WriteFieldEnd();
                }
                // Strings are written as they are. An empty string is non-null and is therefore
                // written; only null is skipped.
                if (Manufacturer != null && __isset.Manufacturer) {
                    field.Name = "Manufacturer";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 5;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(Manufacturer);
                    oprot.WriteFieldEnd();
                }
                if (ProductFamily != null && __isset.ProductFamily) {
                    field.Name = "ProductFamily";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 6;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(ProductFamily);
                    oprot.WriteFieldEnd();
                }
                if (ProductName != null && __isset.ProductName) {
                    field.Name = "ProductName";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 7;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(ProductName);
                    oprot.WriteFieldEnd();
                }
                // The stop marker ends the reader's field loop, so it must follow the last field
                // even when no field was written.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Uses the same set-and-non-null tests as Write, so the text mirrors what would be
        /// serialized. The __first flag places ", " only between entries, and with nothing set the
        /// result is "TwIdentity()". Example: with ProtocolMajor 2 and ProtocolMinor 1 set, the
        /// result is "TwIdentity(ProtocolMajor: 2, ProtocolMinor: 1)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TwIdentity(");
            bool __first = true;
            if (Version != null && __isset.Version) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Version: ");
                // Version appears through its own ToString.
                __sb.Append(Version== null ? "<null>" : Version.ToString());
            }
            if (__isset.ProtocolMajor) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProtocolMajor: ");
                __sb.Append(ProtocolMajor);
            }
            if (__isset.ProtocolMinor) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProtocolMinor: ");
                __sb.Append(ProtocolMinor);
            }
            if (__isset.SupportedGroups) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SupportedGroups: ");
                __sb.Append(SupportedGroups);
            }
            if (Manufacturer != null && __isset.Manufacturer) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Manufacturer: ");
                __sb.Append(Manufacturer);
            }
            if (ProductFamily != null && __isset.ProductFamily) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProductFamily: ");
                __sb.Append(ProductFamily);
            }
            if (ProductName != null && __isset.ProductName) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ProductName: ");
                __sb.Append(ProductName);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

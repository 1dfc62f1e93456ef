/*
 * Carries the outcome of a scan across a Thrift connection: an integer result code, a list of
 * TwImageInfo structs and a list of byte arrays. Property setters raise matching flags in __isset,
 * and Write sends only flagged fields. Read fills fields through those same setters, so a decoded
 * object reports exactly which fields arrived. Nested TwImageInfo values are read and written by
 * their own Read and Write methods, inside this struct's recursion-depth bracket.
 */
namespace Protocol
{
    /// <summary>
    /// Every field is optional and travels only once set. Field ids 1 to 3 and their wire types are
    /// the contract with peers: the scan result code, the image descriptions and the image data.
    /// </summary>
    [global::System.Serializable]
    public class ScanResult : Thrift.Protocol.TBase
    {

        private int _Result;

        private global::System.Collections.Generic.List<TwImageInfo> _ImageInfos;

        private global::System.Collections.Generic.List<byte[]> _ImageBlobs;

        /// <summary>
        /// A public field rather than a property, so callers can clear a flag in place to keep a
        /// field off the wire. All flags start false, so a new object writes nothing but the stop
        /// marker.
        /// </summary>
        public Isset __isset;
        [global::System.Serializable]
        public struct Isset {
            public bool Result;
            public bool ImageInfos;
            public bool ImageBlobs;
        }

        public int Result
        {
            get
            {
                return _Result;
            }
            set
            {
                // The flag is raised before the value is stored, so even assigning 0 marks the
                // field present and Write sends it.
                __isset.Result = true;
                this._Result = value;
            }
        }

        public global::System.Collections.Generic.List<TwImageInfo> ImageInfos
        {
            get
            {
                return _ImageInfos;
            }
            set
            {
                // The flag rises even when value is null, but Write still omits a null list
                // because it checks both.
                __isset.ImageInfos = true;
                this._ImageInfos = value;
            }
        }

        public global::System.Collections.Generic.List<byte[]> ImageBlobs
        {
            get
            {
                return _ImageBlobs;
            }
            set
            {
                __isset.ImageBlobs = true;
                this._ImageBlobs = value;
            }
        }

        public ScanResult() {
        }

        public void Read (Thrift.Protocol.TProtocol iprot)
        {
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
                    // Fields are matched by id, not by name, and may arrive in any order. An id
                    // outside 1 to 3 is skipped, so newer peers can add fields.
                    switch (field.ID)
                    {
                        case 1:
                            // A known id with an unexpected wire type is skipped instead of
                            // throwing, and its flag stays unset.
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                Result = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.List)
                            {
                                {
                                    // A fresh list replaces any earlier one, so if field 2 appears
                                    // twice only its last occurrence survives.
                                    ImageInfos = new global::System.Collections.Generic.List<TwImageInfo>();
                                    Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                                    // The element count comes from the list header, and
                                    // TwImageInfo.Read reads each element as a full struct.
                                    for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                                    {
                                        TwImageInfo _elem2 = new TwImageInfo();
                                        _elem2.Read(iprot);
                                        ImageInfos.Add(_elem2);
                                    }
                                    iprot.ReadListEnd();
                                }
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.List)
                            {
                                {
                                    ImageBlobs = new global::System.Collections.Generic.List<byte[]>();
                                    Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                                    for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                                    {
                                        byte[] _elem5 = iprot.ReadBinary();
                                        ImageBlobs.Add(_elem5);
                                    }
                                    iprot.ReadListEnd();
                                }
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
                // Lowered in finally so the depth counter is restored even if a nested TwImageInfo
                // read throws.
                iprot.DecrementRecursionDepth();
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ScanResult");
                oprot.WriteStructBegin(struc);
                // One TField instance is reused for every field. Name, type and id are all
                // overwritten before each WriteFieldBegin, so no stale value carries over between
                // fields.
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                // Only the flag is checked here, because an int can never be null.
                if (__isset.Result) {
                    field.Name = "Result";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(Result);
                    oprot.WriteFieldEnd();
                }
                if (ImageInfos != null && __isset.ImageInfos) {
                    field.Name = "ImageInfos";
                    field.Type = Thrift.Protocol.TType.List;
                    field.ID = 2;
                    oprot.WriteFieldBegin(field);
                    {
                        // The header carries the element type and the count up front, so Count
                        // must not change while the loop below runs.
                        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ImageInfos.Count));
                        foreach (TwImageInfo _iter0 in ImageInfos)
                        {
                            _iter0.Write(oprot);
                        }
                        oprot.WriteListEnd();
                    }
                    oprot.WriteFieldEnd();
                }
                if (ImageBlobs != null && __isset.ImageBlobs) {
                    field.Name = "ImageBlobs";
                    field.Type = Thrift.Protocol.TType.List;
                    field.ID = 3;
                    oprot.WriteFieldBegin(field);
                    {
                        // Thrift carries binary values under the String wire type, which matches
                        // the ReadBinary calls in Read.
                        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, ImageBlobs.Count));
                        foreach (byte[] _iter1 in ImageBlobs)
                        {
                            oprot.WriteBinary(_iter1);
                        }
                        oprot.WriteListEnd();
                    }
                    oprot.WriteFieldEnd();
                }
                // The stop marker ends the struct, and Read loops until it sees it.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        public override string ToString() {
            // __first decides whether a comma separator is needed, so the output reads, for
            // example, ScanResult(Result: 0) when only Result is set.
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ScanResult(");
            bool __first = true;
            if (__isset.Result) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Result: ");
                __sb.Append(Result);
            }
            if (ImageInfos != null && __isset.ImageInfos) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ImageInfos: ");
                // Appending a List uses its ToString, which prints the list's type name rather
                // than its elements.
                __sb.Append(ImageInfos);
            }
            if (ImageBlobs != null && __isset.ImageBlobs) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ImageBlobs: ");
                __sb.Append(ImageBlobs);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

/*
 * Carries eleven optional image attributes, including a list of 16-bit values, and converts them
 * to and from a Thrift protocol stream. Each setter raises a flag in __isset, and Read fills
 * properties through those setters. Write and ToString include a field only when its flag is set
 * and, for the list and the string, when the value is non-null. No field is required, and no value
 * is range-checked or compared with another.
 */
namespace Protocol
{
    [global::System.Serializable]
    public class TwImageInfo : Thrift.Protocol.TBase
    {

        private double _XResolution;

        private double _YResolution;

        private int _ImageWidth;

        private int _ImageLength;

        private short _SamplesPerPixel;

        /// <summary>
        /// The backing list may be null until it is set or read, so code that reads BitsPerSample
        /// must allow for null.
        /// </summary>
        private global::System.Collections.Generic.List<short> _BitsPerSample;

        private short _BitsPerPixel;

        private bool _Planar;

        /// <summary>
        /// PixelType and Compression are plain 16-bit codes here; this class does not interpret
        /// them.
        /// </summary>
        private short _PixelType;

        private short _Compression;

        private string _BlobFormat;

        /// <summary>
        /// This is a public field, so callers can clear flags directly. The class itself only ever
        /// sets them to true.
        /// </summary>
        public Isset __isset;
        [global::System.Serializable]
        public struct Isset {
            public bool XResolution;
            public bool YResolution;
            public bool ImageWidth;
            public bool ImageLength;
            public bool SamplesPerPixel;
            public bool BitsPerSample;
            public bool BitsPerPixel;
            public bool Planar;
            public bool PixelType;
            public bool Compression;
            public bool BlobFormat;
        }

        /// <summary>
        /// Stored and written as a full double; no units or rounding are applied here.
        /// </summary>
        public double XResolution
        {
            get
            {
                return _XResolution;
            }
            set
            {
                __isset.XResolution = true;
                this._XResolution = value;
            }
        }

        public double YResolution
        {
            get
            {
                return _YResolution;
            }
            set
            {
                __isset.YResolution = true;
                this._YResolution = value;
            }
        }

        /// <summary>
        /// Any assigned int, including zero or a negative value, is accepted and flagged.
        /// </summary>
        public int ImageWidth
        {
            get
            {
                return _ImageWidth;
            }
            set
            {
                __isset.ImageWidth = true;
                this._ImageWidth = value;
            }
        }

        public int ImageLength
        {
            get
            {
                return _ImageLength;
            }
            set
            {
                __isset.ImageLength = true;
                this._ImageLength = value;
            }
        }

        public short SamplesPerPixel
        {
            get
            {
                return _SamplesPerPixel;
            }
            set
            {
                __isset.SamplesPerPixel = true;
                this._SamplesPerPixel = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so later changes to that list show up in
        /// Write and ToString. Assigning null flags the field, but Write still omits it.
        /// </summary>
        public global::System.Collections.Generic.List<short> BitsPerSample
        {
            get
            {
                return _BitsPerSample;
            }
            set
            {
                __isset.BitsPerSample = true;
                this._BitsPerSample = value;
            }
        }

        public short BitsPerPixel
        {
            get
            {
                return _BitsPerPixel;
            }
            set
            {
                __isset.BitsPerPixel = true;
                this._BitsPerPixel = value;
            }
        }

        /// <summary>
        /// Planar is flagged only when assigned, so an explicit false is written while an untouched
        /// false is not.
        /// </summary>
        public bool Planar
        {
            get
            {
                return _Planar;
            }
            set
            {
                __isset.Planar = true;
                this._Planar = value;
            }
        }

        public short PixelType
        {
            get
            {
                return _PixelType;
            }
            set
            {
                __isset.PixelType = true;
                this._PixelType = value;
            }
        }

        public short Compression
        {
            get
            {
                return _Compression;
            }
            set
            {
                __isset.Compression = true;
                this._Compression = value;
            }
        }

        public string BlobFormat
        {
            get
            {
                return _BlobFormat;
            }
            set
            {
                __isset.BlobFormat = true;
                this._BlobFormat = value;
            }
        }

        /// <summary>
        /// Every flag starts false, so a default instance writes only the stop marker and prints as
        /// "TwImageInfo()".
        /// </summary>
        public TwImageInfo() {
        }

        /// <summary>
        /// Reads fields in any order until the stop marker. Each ID is accepted only with its
        /// expected wire type: Double for 1 and 2, I32 for 3 and 4, List for 6, Bool for 8, String
        /// for 11, and I16 for the rest. A mismatch or unknown ID is skipped and leaves the
        /// property and its flag untouched. A repeated ID overwrites the earlier value.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Balanced in finally, so an exception in the middle of a field still restores the
            // protocol's depth counter.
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
                            if (field.Type == Thrift.Protocol.TType.Double)
                            {
                                // Assigning through the setter flags the field, so a value that
                                // was read is also written by the next Write. The same holds for
                                // every case below.
                                XResolution = iprot.ReadDouble();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Double)
                            {
                                YResolution = iprot.ReadDouble();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                ImageWidth = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                ImageLength = iprot.ReadI32();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                SamplesPerPixel = iprot.ReadI16();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 6:
                            if (field.Type == Thrift.Protocol.TType.List)
                            {
                                {
                                    // A new list is built for each occurrence, replacing whatever
                                    // list the property held, including one shared with a caller.
                                    BitsPerSample = new global::System.Collections.Generic.List<short>();
                                    // The count from the list header drives the loop, and every
                                    // element is read with ReadI16. Example: a header with count 3
                                    // followed by 8, 8, 8 leaves BitsPerSample as [8, 8, 8]. A
                                    // count of 0 leaves an empty, non-null list that is still
                                    // flagged.
                                    Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                                    for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                                    {
                                        short _elem2;
                                        _elem2 = iprot.ReadI16();
                                        BitsPerSample.Add(_elem2);
                                    }
                                    // Closes the list after the last element and before the
                                    // ReadFieldEnd below.
                                    iprot.ReadListEnd();
                                }
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 7:
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                BitsPerPixel = iprot.ReadI16();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 8:
                            if (field.Type == Thrift.Protocol.TType.Bool)
                            {
                                // A Bool on the wire maps straight to Planar. Any other wire type
                                // for ID 8 is skipped, and Planar keeps its prior value and flag.
                                Planar = iprot.ReadBool();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 9:
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                PixelType = iprot.ReadI16();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 10:
                            if (field.Type == Thrift.Protocol.TType.I16)
                            {
                                Compression = iprot.ReadI16();
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 11:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                BlobFormat = iprot.ReadString();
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
                // No field is required, so a struct holding only the stop marker reads
                // successfully and leaves every property and flag as it was before the call.
                iprot.ReadStructEnd();
            }
            finally
            {
                iprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Writes set fields in ascending ID order 1 to 11, reusing one TField whose Name, Type and
        /// ID are reset in each branch. Example: with only ImageWidth = 640 and ImageLength = 480
        /// set, the stream gets field 3 as I32 640, field 4 as I32 480, then the stop marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            oprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TwImageInfo");
                oprot.WriteStructBegin(struc);
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                if (__isset.XResolution) {
                    field.Name = "XResolution";
                    field.Type = Thrift.Protocol.TType.Double;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteDouble(XResolution);
                    oprot.WriteFieldEnd();
                }
                if (__isset.YResolution) {
                    field.Name = "YResolution";
                    field.Type = Thrift.Protocol.TType.Double;
                    field.ID = 2;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteDouble(YResolution);
                    oprot.WriteFieldEnd();
                }
                if (__isset.ImageWidth) {
                    field.Name = "ImageWidth";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 3;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(ImageWidth);
                    oprot.WriteFieldEnd();
                }
                if (__isset.ImageLength) {
                    field.Name = "ImageLength";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 4;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(ImageLength);
                    oprot.WriteFieldEnd();
                }
                if (__isset.SamplesPerPixel) {
                    field.Name = "SamplesPerPixel";
                    field.Type = Thrift.Protocol.TType.I16;
                    field.ID = 5;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI16(SamplesPerPixel);
                    oprot.WriteFieldEnd();
                }
                // Both checks are needed, because the flag alone would let a null list reach the
                // Count access below.
                if (BitsPerSample != null && __isset.BitsPerSample) {
                    field.Name = "BitsPerSample";
                    field.Type = Thrift.Protocol.TType.List;
                    field.ID = 6;
                    oprot.WriteFieldBegin(field);
                    {
                        // The header declares I16 elements and the list's current Count, and the
                        // foreach then writes that many values. Changing the list during the loop
                        // would make the enumerator throw.
                        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I16, BitsPerSample.Count));
                        foreach (short _iter3 in BitsPerSample)
                        {
                            oprot.WriteI16(_iter3);
                        }
                        oprot.WriteListEnd();
                    }
                    oprot.WriteFieldEnd();
                }
                if (__isset.BitsPerPixel) {
                    field.Name = "BitsPerPixel";
                    field.Type = Thrift.Protocol.TType.I16;
                    field.ID = 7;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI16(BitsPerPixel);
                    oprot.WriteFieldEnd();
                }
                // Emits Planar with the Bool wire type, which is the type case 8 in Read expects.
                if (__isset.Planar) {
                    field.Name = "Planar";
                    field.Type = Thrift.Protocol.TType.Bool;
                    field.ID = 8;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteBool(Planar);
                    oprot.WriteFieldEnd();
                }
                if (__isset.PixelType) {
                    field.Name = "PixelType";
                    field.Type = Thrift.Protocol.TType.I16;
                    field.ID = 9;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI16(PixelType);
                    oprot.WriteFieldEnd();
                }
                if (__isset.Compression) {
                    field.Name = "Compression";
                    field.Type = Thrift.Protocol.TType.I16;
                    field.ID = 10;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI16(Compression);
                    oprot.WriteFieldEnd();
                }
                // An empty string is non-null and is written; only null is skipped.
                if (BlobFormat != null && __isset.BlobFormat) {
                    field.Name = "BlobFormat";
                    field.Type = Thrift.Protocol.TType.String;
                    field.ID = 11;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteString(BlobFormat);
                    oprot.WriteFieldEnd();
                }
                // The stop marker ends the reader's loop and is written even when no field is set.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        /// <summary>
        /// Lists only flagged fields, using the same null tests as Write, with the __first flag
        /// placing ", " between entries. Doubles and the bool go through StringBuilder.Append, so
        /// doubles follow the current culture's number format and Planar prints as True or False.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("TwImageInfo(");
            bool __first = true;
            if (__isset.XResolution) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("XResolution: ");
                __sb.Append(XResolution);
            }
            if (__isset.YResolution) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("YResolution: ");
                __sb.Append(YResolution);
            }
            if (__isset.ImageWidth) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ImageWidth: ");
                __sb.Append(ImageWidth);
            }
            if (__isset.ImageLength) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("ImageLength: ");
                __sb.Append(ImageLength);
            }
            if (__isset.SamplesPerPixel) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("SamplesPerPixel: ");
                __sb.Append(SamplesPerPixel);
            }
            if (BitsPerSample != null && __isset.BitsPerSample) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BitsPerSample: ");
                // Append(object) calls List<short>.ToString, which yields the type name rather
                // than the element values, so the list's contents never appear in the text.
                __sb.Append(BitsPerSample);
            }
            if (__isset.BitsPerPixel) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BitsPerPixel: ");
                __sb.Append(BitsPerPixel);
            }
            if (__isset.Planar) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Planar: ");
                __sb.Append(Planar);
            }
            if (__isset.PixelType) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PixelType: ");
                __sb.Append(PixelType);
            }
            if (__isset.Compression) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("Compression: ");
                __sb.Append(Compression);
            }
            if (BlobFormat != null && __isset.BlobFormat) {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("BlobFormat: ");
                __sb.Append(BlobFormat);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

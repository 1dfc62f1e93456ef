/*
 * Serializes an empty Thrift struct, so a call can pass a parameter that holds nothing and still
 * stay readable by peers that add fields later. Read and Write each bracket their work with the
 * protocol's recursion-depth counter.
 */
namespace Protocol
{
    /// <summary>
    /// Carries no fields yet: Write emits only the stop marker, and Read skips whatever a peer sends.
    /// </summary>
    [global::System.Serializable]
    public class ScanParam : Thrift.Protocol.TBase
    {

        public ScanParam() {
        }

        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Raised before any read and lowered in finally, so the counter stays balanced even
            // when a malformed stream makes a read throw.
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
                    // Skip consumes the whole value of the announced type, which keeps the stream
                    // aligned on the next field header.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ScanParam");
                oprot.WriteStructBegin(struc);
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        public override string ToString() {
            return "ScanParam()";
        }

    }

}

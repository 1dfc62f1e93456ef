/*
 * Converts a four-field Action to and from a Thrift protocol stream, and renders it as text. Read
 * loops over incoming fields until the stop marker and routes each one by field ID and wire type.
 * Only after the whole struct is consumed does it verify that every field arrived. Write emits the
 * fields in ID order 1 to 4, then the stop marker that ends the reader's loop.
 */
namespace Protocol
{
    /// <summary>
    /// All four parts are required on the wire. Write always emits them, and Read rejects a struct
    /// that lacks any, so this type keeps no per-field set flags.
    /// </summary>
    [global::System.Serializable]
    public class Action : Thrift.Protocol.TBase
    {
        /// <summary>
        /// Travels on the wire as an i32. Read casts the incoming integer without a range check, so
        /// an unnamed number becomes an ActionCode with no matching member.
        /// </summary>
        public ActionCode Code { get; set; }

        public string Message { get; set; }

        public int InstanceId { get; set; }

        public string JobId { get; set; }

        public Action()
        {
        }

        /// <summary>
        /// Chains to the empty constructor and sets all four properties, so the result can be
        /// written immediately.
        /// </summary>
        public Action(ActionCode Code, string Message, int InstanceId, string JobId) : this()
        {
            this.Code = Code;
            this.Message = Message;
            this.InstanceId = InstanceId;
            this.JobId = JobId;
        }

        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // The protocol's nesting counter goes up here, and the finally block brings it back
            // down even when Read throws partway through.
            iprot.IncrementRecursionDepth();
            try
            {
                // These flags exist only during one Read call and record which IDs arrived with
                // the expected type.
                bool isset_Code = false;
                bool isset_Message = false;
                bool isset_InstanceId = false;
                bool isset_JobId = false;
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    // A Stop-typed field marks the end of the struct; no ID follows it.
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            // A known ID with the wrong wire type is skipped and leaves its flag
                            // false. For example, field 1 sent as a string fails the final check
                            // for Code.
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                Code = (ActionCode)iprot.ReadI32();
                                isset_Code = true;
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                Message = iprot.ReadString();
                                isset_Message = true;
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                InstanceId = iprot.ReadI32();
                                isset_InstanceId = true;
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.String)
                            {
                                JobId = iprot.ReadString();
                                isset_JobId = true;
                            }
                            else
                            { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        // Unknown IDs are consumed and ignored rather than rejected.
                        default: 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            break;
                    }
                    // Called for every field, including skipped ones, so the protocol's per-field
                    // framing stays balanced.
                    iprot.ReadFieldEnd();
                }
                iprot.ReadStructEnd();
                // These checks run after ReadStructEnd, so the stream is positioned past this
                // struct even when an exception is thrown. Fields that were read are already
                // assigned at that point. If an ID repeats, the last value wins.
                if (!isset_Code)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Code not set", null);
                if (!isset_Message)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Message not set", null);
                if (!isset_InstanceId)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field InstanceId not set", null);
                if (!isset_JobId)
                    throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field JobId not set", null);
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
                Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Action");
                oprot.WriteStructBegin(struc);
                // One TField instance is reused for all four fields by overwriting its name, type
                // and ID before each WriteFieldBegin.
                Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                field.Name = "Code";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32((int)Code);
                oprot.WriteFieldEnd();
                field.Name = "Message";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Message);
                oprot.WriteFieldEnd();
                field.Name = "InstanceId";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(InstanceId);
                oprot.WriteFieldEnd();
                field.Name = "JobId";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(JobId);
                oprot.WriteFieldEnd();
                // Without the stop marker, a reader's field loop would run into whatever bytes
                // follow.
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
            // Produces text such as "Action(Code: X, Message: m, InstanceId: 7, JobId: j)".
            // StringBuilder appends a null string as nothing, and Code appears through the enum's
            // own ToString.
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("Action(");
            __sb.Append("Code: ");
            __sb.Append(Code);
            __sb.Append(", Message: ");
            __sb.Append(Message);
            __sb.Append(", InstanceId: ");
            __sb.Append(InstanceId);
            __sb.Append(", JobId: ");
            __sb.Append(JobId);
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}

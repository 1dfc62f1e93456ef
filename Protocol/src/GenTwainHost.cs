using System;
using System.Collections.Generic;
using Thrift.Protocol;

namespace Protocol {
        public partial class TwainHost {
        public class Client : IDisposable, Iface, ISync {
            public Client(Thrift.Protocol.TProtocol prot)
                : this(prot, prot) {
            }

            public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                this.iprot_ = iprot;
                this.oprot_ = oprot;
            }
            public TwIdentity GetIdentity(TwUserId userId, int index) {
                send_GetIdentity(userId, index);
                return recv_GetIdentity();
            }
            public void send_GetIdentity(TwUserId userId, int index) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetIdentity", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new GetIdentity_args();
                args.UserId = userId;
                args.Index = index;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public TwIdentity recv_GetIdentity() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new GetIdentity_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetIdentity failed: unknown result");
            }
            public string GetImage(TwUserId userId, int index, ScanParam param) {
                send_GetImage(userId, index, param);
                return recv_GetImage();
            }
            public void send_GetImage(TwUserId userId, int index, ScanParam param) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetImage", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new GetImage_args();
                args.UserId = userId;
                args.Index = index;
                args.Param = param;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public string recv_GetImage() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new GetImage_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetImage failed: unknown result");
            }
            public ScanResult TransferImage(TwUserId userId, string jobId) {
                send_TransferImage(userId, jobId);
                return recv_TransferImage();
            }
            public void send_TransferImage(TwUserId userId, string jobId) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("TransferImage", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new TransferImage_args();
                args.UserId = userId;
                args.JobId = jobId;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public ScanResult recv_TransferImage() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new TransferImage_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "TransferImage failed: unknown result");
            }
            public JobStatus GetJobStatus(TwUserId userId, string jobId) {
                send_GetJobStatus(userId, jobId);
                return recv_GetJobStatus();
            }
            public void send_GetJobStatus(TwUserId userId, string jobId) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetJobStatus", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new GetJobStatus_args();
                args.UserId = userId;
                args.JobId = jobId;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public JobStatus recv_GetJobStatus() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new GetJobStatus_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetJobStatus failed: unknown result");
            }

            protected Thrift.Protocol.TProtocol iprot_;
            protected Thrift.Protocol.TProtocol oprot_;
            protected int seqid_;

            #region " IDisposable Support "
            private bool _IsDisposed;

            // IDisposable
            protected virtual void Dispose(bool disposing) {
                if (!_IsDisposed) {
                    if (disposing) {
                        if (iprot_ != null)
                            ((IDisposable)iprot_).Dispose();
                        if (oprot_ != null)
                            ((IDisposable)oprot_).Dispose();
                    }
                }
                _IsDisposed = true;
            }


            public void Dispose() {
                Dispose(true);
            }
            #endregion

        }
        public interface Iface : ISync {
        }

        public interface ISync {
            TwIdentity GetIdentity(TwUserId userId, int index);
            string GetImage(TwUserId userId, int index, ScanParam param);
            ScanResult TransferImage(TwUserId userId, string jobId);
            JobStatus GetJobStatus(TwUserId userId, string jobId);
        }

        public class Processor : Thrift.TProcessor {
            public Processor(ISync iface) {
                iface_ = iface;
                processMap_["GetIdentity"] = GetIdentity_Process;
                processMap_["GetImage"] = GetImage_Process;
                processMap_["TransferImage"] = TransferImage_Process;
                processMap_["GetJobStatus"] = GetJobStatus_Process;
            }

            protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);

            private ISync iface_;
            protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

            public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                try {
                    Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
                    ProcessFunction fn;
                    processMap_.TryGetValue(msg.Name, out fn);
                    if (fn == null) {
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
                        iprot.ReadMessageEnd();
                        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
                        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
                        x.Write(oprot);
                        oprot.WriteMessageEnd();
                        oprot.Transport.Flush();
                        return true;
                    }
                    fn(msg.SeqID, iprot, oprot);
                } catch (System.IO.IOException) {
                    return false;
                }
                return true;
            }

            public void GetIdentity_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new GetIdentity_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new GetIdentity_result();
                try {
                    result.Success = iface_.GetIdentity(args.UserId, args.Index);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetIdentity", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetIdentity", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void GetImage_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new GetImage_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new GetImage_result();
                try {
                    result.Success = iface_.GetImage(args.UserId, args.Index, args.Param);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetImage", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetImage", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void TransferImage_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new TransferImage_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new TransferImage_result();
                try {
                    result.Success = iface_.TransferImage(args.UserId, args.JobId);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TransferImage", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TransferImage", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void GetJobStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new GetJobStatus_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new GetJobStatus_result();
                try {
                    result.Success = iface_.GetJobStatus(args.UserId, args.JobId);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetJobStatus", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetJobStatus", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetIdentity_args : TBase {
            private TwUserId _userId;
            private int _index;

            public TwUserId UserId {
                get {
                    return _userId;
                }
                set {
                    __isset.userId = true;
                    this._userId = value;
                }
            }

            public int Index {
                get {
                    return _index;
                }
                set {
                    __isset.index = true;
                    this._index = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool userId;
                public bool index;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 1:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    UserId = new TwUserId();
                                    UserId.Read(iprot);
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.I32) {
                                    Index = iprot.ReadI32();
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetIdentity_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (UserId != null && __isset.userId) {
                        field.Name = "userId";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        UserId.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                    if (__isset.index) {
                        field.Name = "index";
                        field.Type = Thrift.Protocol.TType.I32;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteI32(Index);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetIdentity_result : TBase {
            private TwIdentity _success;

            public TwIdentity Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool success;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 0:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    Success = new TwIdentity();
                                    Success.Read(iprot);
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetIdentity_result");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();

                    if (this.__isset.success) {
                        if (Success != null) {
                                field.Name = "Success";
                                field.Type = Thrift.Protocol.TType.Struct;
                                field.ID = 0;
                                oprot.WriteFieldBegin(field);
                                Success.Write(oprot);
                                oprot.WriteFieldEnd();
                            }
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetImage_args : TBase {
            private TwUserId _userId;
            private int _index;
            private ScanParam _param;

            public TwUserId UserId {
                get {
                    return _userId;
                }
                set {
                    __isset.userId = true;
                    this._userId = value;
                }
            }

            public int Index {
                get {
                    return _index;
                }
                set {
                    __isset.index = true;
                    this._index = value;
                }
            }

            public ScanParam Param {
                get {
                    return _param;
                }
                set {
                    __isset.param = true;
                    this._param = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool userId;
                public bool index;
                public bool param;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 1:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    UserId = new TwUserId();
                                    UserId.Read(iprot);
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.I32) {
                                    Index = iprot.ReadI32();
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 3:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    Param = new ScanParam();
                                    Param.Read(iprot);
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetImage_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (UserId != null && __isset.userId) {
                        field.Name = "userId";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        UserId.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                    if (__isset.index) {
                        field.Name = "index";
                        field.Type = Thrift.Protocol.TType.I32;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteI32(Index);
                        oprot.WriteFieldEnd();
                    }
                    if (Param != null && __isset.param) {
                        field.Name = "param";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        Param.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetImage_result : TBase {
            private string _success;

            public string Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool success;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 0:
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    Success = iprot.ReadString();
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetImage_result");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();

                    if (this.__isset.success) {
                        if (Success != null) {
                                field.Name = "Success";
                                field.Type = Thrift.Protocol.TType.String;
                                field.ID = 0;
                                oprot.WriteFieldBegin(field);
                                oprot.WriteString(Success);
                                oprot.WriteFieldEnd();
                            }
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class TransferImage_args : TBase {
            private TwUserId _userId;
            private string _jobId;

            public TwUserId UserId {
                get {
                    return _userId;
                }
                set {
                    __isset.userId = true;
                    this._userId = value;
                }
            }

            public string JobId {
                get {
                    return _jobId;
                }
                set {
                    __isset.jobId = true;
                    this._jobId = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool userId;
                public bool jobId;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 1:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    UserId = new TwUserId();
                                    UserId.Read(iprot);
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    JobId = iprot.ReadString();
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TransferImage_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (UserId != null && __isset.userId) {
                        field.Name = "userId";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        UserId.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                    if (JobId != null && __isset.jobId) {
                        field.Name = "jobId";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(JobId);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class TransferImage_result : TBase {
            private ScanResult _success;

            public ScanResult Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool success;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 0:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    Success = new ScanResult();
                                    Success.Read(iprot);
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TransferImage_result");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();

                    if (this.__isset.success) {
                        if (Success != null) {
                                field.Name = "Success";
                                field.Type = Thrift.Protocol.TType.Struct;
                                field.ID = 0;
                                oprot.WriteFieldBegin(field);
                                Success.Write(oprot);
                                oprot.WriteFieldEnd();
                            }
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetJobStatus_args : TBase {
            private TwUserId _userId;
            private string _jobId;

            public TwUserId UserId {
                get {
                    return _userId;
                }
                set {
                    __isset.userId = true;
                    this._userId = value;
                }
            }

            public string JobId {
                get {
                    return _jobId;
                }
                set {
                    __isset.jobId = true;
                    this._jobId = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool userId;
                public bool jobId;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 1:
                                if (field.Type == Thrift.Protocol.TType.Struct) {
                                    UserId = new TwUserId();
                                    UserId.Read(iprot);
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    JobId = iprot.ReadString();
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetJobStatus_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (UserId != null && __isset.userId) {
                        field.Name = "userId";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        UserId.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                    if (JobId != null && __isset.jobId) {
                        field.Name = "jobId";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(JobId);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetJobStatus_result : TBase {
            private JobStatus _success;

            public JobStatus Success {
                get {
                    return _success;
                }
                set {
                    __isset.success = true;
                    this._success = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool success;
            }

            public void Read(Thrift.Protocol.TProtocol iprot) {
                iprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TField field;
                    iprot.ReadStructBegin();
                    while (true) {
                        field = iprot.ReadFieldBegin();
                        if (field.Type == Thrift.Protocol.TType.Stop) {
                            break;
                        }
                        switch (field.ID) {
                            case 0:
                                if (field.Type == Thrift.Protocol.TType.I32) {
                                    Success = (JobStatus)iprot.ReadI32();
                                } else {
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
                } finally {
                    iprot.DecrementRecursionDepth();
                }
            }

            public void Write(Thrift.Protocol.TProtocol oprot) {
                oprot.IncrementRecursionDepth();
                try {
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetJobStatus_result");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();

                    if (this.__isset.success) {
                        field.Name = "Success";
                        field.Type = Thrift.Protocol.TType.I32;
                        field.ID = 0;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteI32((int)Success);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }
        }

    }
}

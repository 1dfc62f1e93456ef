using System;
using System.Collections.Generic;
using Thrift.Protocol;

namespace Protocol {
        public partial class BrokerHost {
        public class Client : IDisposable, Iface, ISync {
            public Thrift.Protocol.TProtocol InputProtocol {
                get {
                    return this.iprot_;
                }
            }
            public Thrift.Protocol.TProtocol OutputProtocol {
                get {
                    return this.oprot_;
                }
            }
            public Client(Thrift.Protocol.TProtocol prot)
                : this(prot, prot) {
            }

            public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                this.iprot_ = iprot;
                this.oprot_ = oprot;
            }
            public string ShareScannerDevices(string session, List<TwIdentity> scanners) {
                send_ShareScannerDevices(session, scanners);
                return recv_ShareScannerDevices();
            }
            public void send_ShareScannerDevices(string session, List<TwIdentity> scanners) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ShareScannerDevices", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new ShareScannerDevices_args();
                args.Session = session;
                args.Scanners = scanners;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public string recv_ShareScannerDevices() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new ShareScannerDevices_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "ShareScannerDevices failed: unknown result");
            }
            public Action GetNextAction(string session) {
                send_GetNextAction(session);
                return recv_GetNextAction();
            }
            public void send_GetNextAction(string session) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetNextAction", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new GetNextAction_args();
                args.Session = session;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }
            public Action recv_GetNextAction() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new GetNextAction_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
                if (result.__isset.success) {
                    return result.Success;
                }
                throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetNextAction failed: unknown result");
            }
            public void OnImageReady(string session, string jobId, int result, List<TwImageInfo> imageInfo, List<byte[]> blobs) {
                send_OnImageReady(session, jobId, result, imageInfo, blobs);
                recv_OnImageReady();
            }
            public void send_OnImageReady(string session, string jobId, int result, List<TwImageInfo> imageInfo, List<byte[]> blobs) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("OnImageReady", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new OnImageReady_args();
                args.Session = session;
                args.JobId = jobId;
                args.Result = result;
                args.ImageInfo = imageInfo;
                args.Blobs = blobs;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }

            public void recv_OnImageReady() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new OnImageReady_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
            }
            public void OnProgress(string session, int stage) {
                send_OnProgress(session, stage);
                recv_OnProgress();
            }

            public void send_OnProgress(string session, int stage) {
                oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("OnProgress", Thrift.Protocol.TMessageType.Call, seqid_));
                var args = new OnProgress_args();
                args.Session = session;
                args.Stage = stage;
                args.Write(oprot_);
                oprot_.WriteMessageEnd();
                oprot_.Transport.Flush();
            }
            public void recv_OnProgress() {
                Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
                if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
                    Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
                    iprot_.ReadMessageEnd();
                    throw x;
                }
                var result = new OnProgress_result();
                result.Read(iprot_);
                iprot_.ReadMessageEnd();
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
            string ShareScannerDevices(string session, List<TwIdentity> scanners);
            Action GetNextAction(string session);
            void OnImageReady(string session, string jobId, int result, List<TwImageInfo> imageInfo, List<byte[]> blobs);
            void OnProgress(string session, int stage);
        }

        public class Processor : Thrift.TProcessor {
            public Processor(ISync iface) {
                iface_ = iface;
                processMap_["ShareScannerDevices"] = ShareScannerDevices_Process;
                processMap_["GetNextAction"] = GetNextAction_Process;
                processMap_["OnImageReady"] = OnImageReady_Process;
                processMap_["OnProgress"] = OnProgress_Process;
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

            public void ShareScannerDevices_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new ShareScannerDevices_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new ShareScannerDevices_result();
                try {
                    result.Success = iface_.ShareScannerDevices(args.Session, args.Scanners);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("ShareScannerDevices", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("ShareScannerDevices", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void GetNextAction_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new GetNextAction_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new GetNextAction_result();
                try {
                    result.Success = iface_.GetNextAction(args.Session);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetNextAction", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetNextAction", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void OnImageReady_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new OnImageReady_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new OnImageReady_result();
                try {
                    iface_.OnImageReady(args.Session, args.JobId, args.Result, args.ImageInfo, args.Blobs);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OnImageReady", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OnImageReady", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

            public void OnProgress_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
                var args = new OnProgress_args();
                args.Read(iprot);
                iprot.ReadMessageEnd();
                var result = new OnProgress_result();
                try {
                    iface_.OnProgress(args.Session, args.Stage);
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OnProgress", Thrift.Protocol.TMessageType.Reply, seqid));
                    result.Write(oprot);
                } catch (Thrift.Transport.TTransportException) {
                    throw;
                } catch (Exception ex) {
                    Console.Error.WriteLine("Error occurred in processor:");
                    Console.Error.WriteLine(ex.ToString());
                    Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, " Internal error.");
                    oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OnProgress", Thrift.Protocol.TMessageType.Exception, seqid));
                    x.Write(oprot);
                }
                oprot.WriteMessageEnd();
                oprot.Transport.Flush();
            }

        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class ShareScannerDevices_args : TBase {
            private string _session;
            private List<TwIdentity> _scanners;

            public string Session {
                get {
                    return _session;
                }
                set {
                    __isset.session = true;
                    this._session = value;
                }
            }

            public List<TwIdentity> Scanners {
                get {
                    return _scanners;
                }
                set {
                    __isset.scanners = true;
                    this._scanners = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool session;
                public bool scanners;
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
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    Session = iprot.ReadString();
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.List) {
                                    {
                                        Scanners = new List<TwIdentity>();
                                        Thrift.Protocol.TList _list6 = iprot.ReadListBegin();
                                        for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                                        {
                                            TwIdentity _elem8 = new TwIdentity();
                                            _elem8.Read(iprot);
                                            Scanners.Add(_elem8);
                                        }
                                        iprot.ReadListEnd();
                                    }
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShareScannerDevices_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (Session != null && __isset.session) {
                        field.Name = "session";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(Session);
                        oprot.WriteFieldEnd();
                    }
                    if (Scanners != null && __isset.scanners) {
                        field.Name = "scanners";
                        field.Type = Thrift.Protocol.TType.List;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        {
                            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Scanners.Count));
                            foreach (TwIdentity _iter9 in Scanners)
                            {
                                _iter9.Write(oprot);
                            }
                            oprot.WriteListEnd();
                        }
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                    System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShareScannerDevices_args(");
                bool __first = true;
                if (Session != null && __isset.session) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Session: ");
                    __sb.Append(Session);
                }
                if (Scanners != null && __isset.scanners) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Scanners: ");
                    __sb.Append(Scanners);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class ShareScannerDevices_result : TBase {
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ShareScannerDevices_result");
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

            public override string ToString() {
                System.Text.StringBuilder __sb = new System.Text.StringBuilder("ShareScannerDevices_result(");
                bool __first = true;
                if (Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(Success);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetNextAction_args : TBase {
            private string _session;

            public string Session {
                get {
                    return _session;
                }
                set {
                    __isset.session = true;
                    this._session = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool session;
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
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    Session = iprot.ReadString();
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetNextAction_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (Session != null && __isset.session) {
                        field.Name = "session";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(Session);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                    System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetNextAction_args(");
                bool __first = true;
                if (Session != null && __isset.session) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Session: ");
                    __sb.Append(Session);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class GetNextAction_result : TBase {
            private Action _success;

            public Action Success {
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
                                    Success = new Action();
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetNextAction_result");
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

            public override string ToString() {
                System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetNextAction_result(");
                bool __first = true;
                if (Success != null && __isset.success) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Success: ");
                    __sb.Append(Success== null ? "<null>" : Success.ToString());
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class OnImageReady_args : TBase {
            private string _session;
            private string _jobId;
            private int _result;
            private List<TwImageInfo> _imageInfo;
            private List<byte[]> _blobs;

            public string Session {
                get {
                    return _session;
                }
                set {
                    __isset.session = true;
                    this._session = value;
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

            public int Result {
                get {
                    return _result;
                }
                set {
                    __isset.result = true;
                    this._result = value;
                }
            }

            public List<TwImageInfo> ImageInfo {
                get {
                    return _imageInfo;
                }
                set {
                    __isset.imageInfo = true;
                    this._imageInfo = value;
                }
            }

            public List<byte[]> Blobs {
                get {
                    return _blobs;
                }
                set {
                    __isset.blobs = true;
                    this._blobs = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool session;
                public bool jobId;
                public bool result;
                public bool imageInfo;
                public bool blobs;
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
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    Session = iprot.ReadString();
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
                            case 3:
                                if (field.Type == Thrift.Protocol.TType.I32) {
                                    Result = iprot.ReadI32();
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 4:
                                if (field.Type == Thrift.Protocol.TType.List) {
                                    {
                                        ImageInfo = new List<TwImageInfo>();
                                        Thrift.Protocol.TList _list10 = iprot.ReadListBegin();
                                        for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                                        {
                                            TwImageInfo _elem12 = new TwImageInfo();
                                            _elem12.Read(iprot);
                                            ImageInfo.Add(_elem12);
                                        }
                                        iprot.ReadListEnd();
                                    }
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 5:
                                if (field.Type == Thrift.Protocol.TType.List) {
                                    {
                                        Blobs = new List<byte[]>();
                                        Thrift.Protocol.TList _list13 = iprot.ReadListBegin();
                                        for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
                                        {
                                            byte[] _elem15 = null;
                                            _elem15 = iprot.ReadBinary();
                                            Blobs.Add(_elem15);
                                        }
                                        iprot.ReadListEnd();
                                    }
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OnImageReady_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (Session != null && __isset.session) {
                        field.Name = "session";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(Session);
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
                    if (__isset.result) {
                        field.Name = "result";
                        field.Type = Thrift.Protocol.TType.I32;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteI32(Result);
                        oprot.WriteFieldEnd();
                    }
                    if (ImageInfo != null && __isset.imageInfo) {
                        field.Name = "imageInfo";
                        field.Type = Thrift.Protocol.TType.List;
                        field.ID = 4;
                        oprot.WriteFieldBegin(field);
                        {
                            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ImageInfo.Count));
                            foreach (TwImageInfo _iter16 in ImageInfo)
                            {
                                _iter16.Write(oprot);
                            }
                            oprot.WriteListEnd();
                        }
                        oprot.WriteFieldEnd();
                    }
                    if (Blobs != null && __isset.blobs) {
                        field.Name = "blobs";
                        field.Type = Thrift.Protocol.TType.List;
                        field.ID = 5;
                        oprot.WriteFieldBegin(field);
                        {
                            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, Blobs.Count));
                            foreach (byte[] _iter17 in Blobs)
                            {
                                oprot.WriteBinary(_iter17);
                            }
                            oprot.WriteListEnd();
                        }
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                    System.Text.StringBuilder __sb = new System.Text.StringBuilder("OnImageReady_args(");
                bool __first = true;
                if (Session != null && __isset.session) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Session: ");
                    __sb.Append(Session);
                }
                if (JobId != null && __isset.jobId) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("JobId: ");
                    __sb.Append(JobId);
                }
                if (__isset.result) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Result: ");
                    __sb.Append(Result);
                }
                if (ImageInfo != null && __isset.imageInfo) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("ImageInfo: ");
                    __sb.Append(ImageInfo);
                }
                if (Blobs != null && __isset.blobs) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Blobs: ");
                    __sb.Append(Blobs);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class OnImageReady_result : TBase {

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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OnImageReady_result");
                    oprot.WriteStructBegin(struc);

                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                System.Text.StringBuilder __sb = new System.Text.StringBuilder("OnImageReady_result(");
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class OnProgress_args : TBase {
            private string _session;
            private int _stage;

            public string Session {
                get {
                    return _session;
                }
                set {
                    __isset.session = true;
                    this._session = value;
                }
            }

            public int Stage {
                get {
                    return _stage;
                }
                set {
                    __isset.stage = true;
                    this._stage = value;
                }
            }


            public Isset __isset;
            #if !SILVERLIGHT
            [Serializable]
            #endif
            public struct Isset {
                public bool session;
                public bool stage;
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
                                if (field.Type == Thrift.Protocol.TType.String) {
                                    Session = iprot.ReadString();
                                } else {
                                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                                }
                                break;
                            case 2:
                                if (field.Type == Thrift.Protocol.TType.I32) {
                                    Stage = iprot.ReadI32();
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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OnProgress_args");
                    oprot.WriteStructBegin(struc);
                    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
                    if (Session != null && __isset.session) {
                        field.Name = "session";
                        field.Type = Thrift.Protocol.TType.String;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteString(Session);
                        oprot.WriteFieldEnd();
                    }
                    if (__isset.stage) {
                        field.Name = "stage";
                        field.Type = Thrift.Protocol.TType.I32;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        oprot.WriteI32(Stage);
                        oprot.WriteFieldEnd();
                    }
                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                    System.Text.StringBuilder __sb = new System.Text.StringBuilder("OnProgress_args(");
                bool __first = true;
                if (Session != null && __isset.session) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Session: ");
                    __sb.Append(Session);
                }
                if (__isset.stage) {
                    if(!__first) { __sb.Append(", "); }
                    __first = false;
                    __sb.Append("Stage: ");
                    __sb.Append(Stage);
                }
                __sb.Append(")");
                return __sb.ToString();
            }
        }

        #if !SILVERLIGHT
        [Serializable]
        #endif
        public partial class OnProgress_result : TBase {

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
                    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("OnProgress_result");
                    oprot.WriteStructBegin(struc);

                    oprot.WriteFieldStop();
                    oprot.WriteStructEnd();
                } finally {
                    oprot.DecrementRecursionDepth();
                }
            }

            public override string ToString() {
                System.Text.StringBuilder __sb = new System.Text.StringBuilder("OnProgress_result(");
                __sb.Append(")");
                return __sb.ToString();
            }
        }

    }
}

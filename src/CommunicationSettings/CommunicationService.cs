/*
 * Declares the gRPC contract for the service "CommunicationSettings.CommunicationService", which
 * has six unary methods. Each method descriptor pairs a protobuf marshaller for its request type
 * with one for its response type. The same descriptors serve three consumers: the server base
 * class, whose handlers all throw Unimplemented until they are overridden; the client, whose calls
 * all go through its CallInvoker; and the two BindService overloads, which register the
 * descriptors with a server. Static field initializers run in textual order, and the method
 * descriptors read the marshaller fields and __ServiceName, so those fields must stay declared
 * above the descriptors or the descriptors would capture nulls.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CommunicationSettings {
  /// <summary>
  /// A static container, so it is never instantiated; clients, server bases and bindings all share
  /// its private static marshallers and method descriptors.
  /// </summary>
  public static class CommunicationService
  {
    /// <summary>
    /// This is the service half of each method's full path, for example
    /// "/CommunicationSettings.CommunicationService/GetUserNumber". It must match on client and
    /// server, and changing it makes calls from peers that use the old name fail to resolve.
    /// </summary>
    static readonly string __ServiceName = "CommunicationSettings.CommunicationService";

    /// <summary>
    /// Serializes one outgoing message in one of two ways. The buffer path writes straight into the
    /// transport's buffer writer. The fallback first builds a whole byte array and hands that over.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // A message implementing IBufferMessage can write into an IBufferWriter, which avoids an
      // intermediate array.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The payload length must be declared before writing, so the size is computed up front; a
        // message that changes between CalculateSize and WriteTo would produce a length that does
        // not match the bytes written.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // Complete with no argument marks the buffered payload as finished; the return then keeps
        // the fallback below from completing the same context a second time.
        context.Complete();
        return;
      }
      // For messages without buffer support, the whole message is copied into a new array and
      // passed to Complete in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Holds one flag per closed generic type, so the reflection check runs once per message type
    /// and not on every call.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T can be assigned to IBufferMessage, which means the parser can read from a
      /// ReadOnlySequence without first copying the payload.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Turns an incoming payload into a T with the parser for that type, choosing the input form by
    /// the cached flag for T.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // The flag is computed per T, so messages of different types can take different paths in the
      // same process.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses straight from the received segments, with no contiguous copy of the payload.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Fallback: copies the payload into a fresh contiguous array and parses from that.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// One marshaller per message type, each built from the shared serializer and a deserializer
    /// bound to that type's static Parser. These are reused across methods; for example, the
    /// EmptyMessage marshaller is the request side of GetBotFiles and the response side of both
    /// SendBotSignals and DoAction.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.GetMaxUserNumber> __Marshaller_CommunicationSettings_GetMaxUserNumber = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.GetMaxUserNumber.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.ReturnMaxUserNumber> __Marshaller_CommunicationSettings_ReturnMaxUserNumber = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.ReturnMaxUserNumber.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.UploadBotFile> __Marshaller_CommunicationSettings_UploadBotFile = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.UploadBotFile.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.ReceiveBotFile> __Marshaller_CommunicationSettings_ReceiveBotFile = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.ReceiveBotFile.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.UploadBotIdentificationInfo> __Marshaller_CommunicationSettings_UploadBotIdentificationInfo = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.UploadBotIdentificationInfo.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.ReturnBotSignal> __Marshaller_CommunicationSettings_ReturnBotSignal = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.ReturnBotSignal.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.SendSignals> __Marshaller_CommunicationSettings_SendSignals = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.SendSignals.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.EmptyMessage> __Marshaller_CommunicationSettings_EmptyMessage = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.EmptyMessage.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.ReturnBotFiles> __Marshaller_CommunicationSettings_ReturnBotFiles = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.ReturnBotFiles.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::CommunicationSettings.SendParameters> __Marshaller_CommunicationSettings_SendParameters = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CommunicationSettings.SendParameters.Parser));

    /// <summary>
    /// GetUserNumber is unary: one GetMaxUserNumber request and one ReturnMaxUserNumber reply. The
    /// string "GetUserNumber" is the name on the wire, so it must match the peer even if the C#
    /// member is renamed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.GetMaxUserNumber, global::CommunicationSettings.ReturnMaxUserNumber> __Method_GetUserNumber = new grpc::Method<global::CommunicationSettings.GetMaxUserNumber, global::CommunicationSettings.ReturnMaxUserNumber>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetUserNumber",
        __Marshaller_CommunicationSettings_GetMaxUserNumber,
        __Marshaller_CommunicationSettings_ReturnMaxUserNumber);

    /// <summary>
    /// PushBotFile: an UploadBotFile request yields a ReceiveBotFile reply, with the wire name
    /// "PushBotFile".
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.UploadBotFile, global::CommunicationSettings.ReceiveBotFile> __Method_PushBotFile = new grpc::Method<global::CommunicationSettings.UploadBotFile, global::CommunicationSettings.ReceiveBotFile>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PushBotFile",
        __Marshaller_CommunicationSettings_UploadBotFile,
        __Marshaller_CommunicationSettings_ReceiveBotFile);

    /// <summary>
    /// GetBotSignal: an UploadBotIdentificationInfo request yields a ReturnBotSignal reply.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.UploadBotIdentificationInfo, global::CommunicationSettings.ReturnBotSignal> __Method_GetBotSignal = new grpc::Method<global::CommunicationSettings.UploadBotIdentificationInfo, global::CommunicationSettings.ReturnBotSignal>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetBotSignal",
        __Marshaller_CommunicationSettings_UploadBotIdentificationInfo,
        __Marshaller_CommunicationSettings_ReturnBotSignal);

    /// <summary>
    /// SendBotSignals: a SendSignals request yields an EmptyMessage reply, so callers get only
    /// completion or an error back.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.SendSignals, global::CommunicationSettings.EmptyMessage> __Method_SendBotSignals = new grpc::Method<global::CommunicationSettings.SendSignals, global::CommunicationSettings.EmptyMessage>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendBotSignals",
        __Marshaller_CommunicationSettings_SendSignals,
        __Marshaller_CommunicationSettings_EmptyMessage);

    /// <summary>
    /// GetBotFiles takes an EmptyMessage request, so the call carries no input, and replies with
    /// ReturnBotFiles.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.EmptyMessage, global::CommunicationSettings.ReturnBotFiles> __Method_GetBotFiles = new grpc::Method<global::CommunicationSettings.EmptyMessage, global::CommunicationSettings.ReturnBotFiles>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetBotFiles",
        __Marshaller_CommunicationSettings_EmptyMessage,
        __Marshaller_CommunicationSettings_ReturnBotFiles);

    /// <summary>
    /// DoAction: a SendParameters request yields an EmptyMessage reply, the same response
    /// marshaller that SendBotSignals uses.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::CommunicationSettings.SendParameters, global::CommunicationSettings.EmptyMessage> __Method_DoAction = new grpc::Method<global::CommunicationSettings.SendParameters, global::CommunicationSettings.EmptyMessage>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DoAction",
        __Marshaller_CommunicationSettings_SendParameters,
        __Marshaller_CommunicationSettings_EmptyMessage);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Takes the first service listed in the file descriptor of CommunicationSettingsReflection,
      // so this is correct only while CommunicationService stays at index 0 there.
      get { return global::CommunicationSettings.CommunicationSettingsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of CommunicationService</summary>
    [grpc::BindServiceMethod(typeof(CommunicationService), "BindService")]
    public abstract class CommunicationServiceBase
    {
      /// <summary>
      /// Every handler in this base class throws RpcException with StatusCode.Unimplemented and
      /// empty detail. A server subclass overrides only the methods it supports, and a client
      /// calling any other method receives that Unimplemented status.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.ReturnMaxUserNumber> GetUserNumber(global::CommunicationSettings.GetMaxUserNumber request, grpc::ServerCallContext context)
      {
        // No result Task is returned; the exception propagates to the server, which reports it to
        // the caller as the status.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.ReceiveBotFile> PushBotFile(global::CommunicationSettings.UploadBotFile request, grpc::ServerCallContext context)
      {
        // Same Unimplemented default for PushBotFile.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.ReturnBotSignal> GetBotSignal(global::CommunicationSettings.UploadBotIdentificationInfo request, grpc::ServerCallContext context)
      {
        // Same Unimplemented default for GetBotSignal.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.EmptyMessage> SendBotSignals(global::CommunicationSettings.SendSignals request, grpc::ServerCallContext context)
      {
        // Same Unimplemented default for SendBotSignals.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.ReturnBotFiles> GetBotFiles(global::CommunicationSettings.EmptyMessage request, grpc::ServerCallContext context)
      {
        // Same Unimplemented default for GetBotFiles.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::CommunicationSettings.EmptyMessage> DoAction(global::CommunicationSettings.SendParameters request, grpc::ServerCallContext context)
      {
        // Same Unimplemented default for DoAction.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for CommunicationService</summary>
    public class CommunicationServiceClient : grpc::ClientBase<CommunicationServiceClient>
    {
      /// <summary>Creates a new client for CommunicationService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public CommunicationServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for CommunicationService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public CommunicationServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected CommunicationServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected CommunicationServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Convenience overload that packs the headers, deadline and cancellation token into a
      /// CallOptions and delegates to the CallOptions overload. The defaults (null headers, null
      /// deadline, default token) mean no extra metadata, no deadline and no cancellation.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnMaxUserNumber GetUserNumber(global::CommunicationSettings.GetMaxUserNumber request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetUserNumber(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnMaxUserNumber GetUserNumber(global::CommunicationSettings.GetMaxUserNumber request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the reply arrives and returns it; a failed call surfaces
        // as an RpcException. The null argument is the host, so the channel's default target is
        // used.
        return CallInvoker.BlockingUnaryCall(__Method_GetUserNumber, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnMaxUserNumber> GetUserNumberAsync(global::CommunicationSettings.GetMaxUserNumber request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Same packing of headers, deadline and token as the blocking overload, for the
        // asynchronous form.
        return GetUserNumberAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnMaxUserNumber> GetUserNumberAsync(global::CommunicationSettings.GetMaxUserNumber request, grpc::CallOptions options)
      {
        // Returns at once with an AsyncUnaryCall. Awaiting it yields the reply, or throws
        // RpcException on failure, and the call object also exposes response headers and the final
        // status.
        return CallInvoker.AsyncUnaryCall(__Method_GetUserNumber, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReceiveBotFile PushBotFile(global::CommunicationSettings.UploadBotFile request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the blocking PushBotFile call.
        return PushBotFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReceiveBotFile PushBotFile(global::CommunicationSettings.UploadBotFile request, grpc::CallOptions options)
      {
        // Blocking unary PushBotFile through the shared descriptor; errors arrive as RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_PushBotFile, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReceiveBotFile> PushBotFileAsync(global::CommunicationSettings.UploadBotFile request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the asynchronous PushBotFile call.
        return PushBotFileAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReceiveBotFile> PushBotFileAsync(global::CommunicationSettings.UploadBotFile request, grpc::CallOptions options)
      {
        // Starts PushBotFile without blocking; the reply is read by awaiting the returned call.
        return CallInvoker.AsyncUnaryCall(__Method_PushBotFile, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnBotSignal GetBotSignal(global::CommunicationSettings.UploadBotIdentificationInfo request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the blocking GetBotSignal call.
        return GetBotSignal(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnBotSignal GetBotSignal(global::CommunicationSettings.UploadBotIdentificationInfo request, grpc::CallOptions options)
      {
        // Blocking unary GetBotSignal; returns the ReturnBotSignal reply or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_GetBotSignal, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnBotSignal> GetBotSignalAsync(global::CommunicationSettings.UploadBotIdentificationInfo request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the asynchronous GetBotSignal call.
        return GetBotSignalAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnBotSignal> GetBotSignalAsync(global::CommunicationSettings.UploadBotIdentificationInfo request, grpc::CallOptions options)
      {
        // Starts GetBotSignal without blocking the caller.
        return CallInvoker.AsyncUnaryCall(__Method_GetBotSignal, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.EmptyMessage SendBotSignals(global::CommunicationSettings.SendSignals request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the blocking SendBotSignals call.
        return SendBotSignals(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.EmptyMessage SendBotSignals(global::CommunicationSettings.SendSignals request, grpc::CallOptions options)
      {
        // Blocking SendBotSignals; the EmptyMessage result carries no data, so a normal return
        // only confirms that the server completed the call.
        return CallInvoker.BlockingUnaryCall(__Method_SendBotSignals, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.EmptyMessage> SendBotSignalsAsync(global::CommunicationSettings.SendSignals request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the asynchronous SendBotSignals call.
        return SendBotSignalsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.EmptyMessage> SendBotSignalsAsync(global::CommunicationSettings.SendSignals request, grpc::CallOptions options)
      {
        // Starts SendBotSignals asynchronously; success or failure is learned by awaiting the call
        // or reading its status.
        return CallInvoker.AsyncUnaryCall(__Method_SendBotSignals, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnBotFiles GetBotFiles(global::CommunicationSettings.EmptyMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the blocking GetBotFiles call.
        return GetBotFiles(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.ReturnBotFiles GetBotFiles(global::CommunicationSettings.EmptyMessage request, grpc::CallOptions options)
      {
        // Blocking GetBotFiles; the caller still passes an EmptyMessage instance as the request.
        return CallInvoker.BlockingUnaryCall(__Method_GetBotFiles, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnBotFiles> GetBotFilesAsync(global::CommunicationSettings.EmptyMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the asynchronous GetBotFiles call.
        return GetBotFilesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.ReturnBotFiles> GetBotFilesAsync(global::CommunicationSettings.EmptyMessage request, grpc::CallOptions options)
      {
        // Starts GetBotFiles without blocking; awaiting the call yields ReturnBotFiles.
        return CallInvoker.AsyncUnaryCall(__Method_GetBotFiles, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.EmptyMessage DoAction(global::CommunicationSettings.SendParameters request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the blocking DoAction call.
        return DoAction(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::CommunicationSettings.EmptyMessage DoAction(global::CommunicationSettings.SendParameters request, grpc::CallOptions options)
      {
        // Blocking DoAction; as with SendBotSignals, only completion or an RpcException comes
        // back.
        return CallInvoker.BlockingUnaryCall(__Method_DoAction, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.EmptyMessage> DoActionAsync(global::CommunicationSettings.SendParameters request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the loose arguments into CallOptions for the asynchronous DoAction call.
        return DoActionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Asynchronous DoAction; the returned call completes once the server has finished handling
      /// the SendParameters request.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::CommunicationSettings.EmptyMessage> DoActionAsync(global::CommunicationSettings.SendParameters request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DoAction, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override CommunicationServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it builds a reconfigured copy of the client, so it must
        // return this concrete type through the protected configuration constructor above.
        return new CommunicationServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(CommunicationServiceBase serviceImpl)
    {
      // Builds a server definition that links each of the six descriptors to the matching handler
      // of serviceImpl. The handlers are taken as delegates from serviceImpl, so this overload
      // needs a non-null implementation, unlike the binder overload below.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetUserNumber, serviceImpl.GetUserNumber)
          .AddMethod(__Method_PushBotFile, serviceImpl.PushBotFile)
          .AddMethod(__Method_GetBotSignal, serviceImpl.GetBotSignal)
          .AddMethod(__Method_SendBotSignals, serviceImpl.SendBotSignals)
          .AddMethod(__Method_GetBotFiles, serviceImpl.GetBotFiles)
          .AddMethod(__Method_DoAction, serviceImpl.DoAction).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, CommunicationServiceBase serviceImpl)
    {
      // When serviceImpl is null, a null handler is passed for each method, so the binder can
      // register all six descriptors without an implementation; otherwise each handler is wrapped
      // in an explicitly typed UnaryServerMethod delegate.
      serviceBinder.AddMethod(__Method_GetUserNumber, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.GetMaxUserNumber, global::CommunicationSettings.ReturnMaxUserNumber>(serviceImpl.GetUserNumber));
      // Registers PushBotFile under the same null rule as GetUserNumber.
      serviceBinder.AddMethod(__Method_PushBotFile, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.UploadBotFile, global::CommunicationSettings.ReceiveBotFile>(serviceImpl.PushBotFile));
      // Registers GetBotSignal under the same null rule.
      serviceBinder.AddMethod(__Method_GetBotSignal, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.UploadBotIdentificationInfo, global::CommunicationSettings.ReturnBotSignal>(serviceImpl.GetBotSignal));
      // Registers SendBotSignals under the same null rule.
      serviceBinder.AddMethod(__Method_SendBotSignals, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.SendSignals, global::CommunicationSettings.EmptyMessage>(serviceImpl.SendBotSignals));
      // Registers GetBotFiles under the same null rule.
      serviceBinder.AddMethod(__Method_GetBotFiles, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.EmptyMessage, global::CommunicationSettings.ReturnBotFiles>(serviceImpl.GetBotFiles));
      // Registers DoAction, the last of the six, matching the method list in the builder overload
      // above.
      serviceBinder.AddMethod(__Method_DoAction, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CommunicationSettings.SendParameters, global::CommunicationSettings.EmptyMessage>(serviceImpl.DoAction));
    }

  }
}
#endregion

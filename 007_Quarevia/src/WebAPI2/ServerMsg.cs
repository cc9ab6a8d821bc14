/*
 * Bundles many kinds of results, statuses and reports into one protobuf message: a few singular
 * message fields for session events such as logon, logoff, password change, ping and pong, and
 * many repeated fields for order, position, market-data, historical, account and rule reports.
 * Bytes come in through Parser or MergeFrom(CodedInputStream), which reach InternalMergeFrom and
 * dispatch on each wire tag. Bytes go out through WriteTo, which reaches InternalWriteTo.
 * CalculateSize must count exactly the bytes InternalWriteTo emits, so a new field has to be added
 * to the copy constructor, Equals, GetHashCode, InternalWriteTo, CalculateSize and both MergeFrom
 * methods together. Tags the switch does not know are kept in the extension set or the
 * unknown-field set and written out again after the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace WebAPI2
{

[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed partial class ServerMsg : pb::IExtendableMessage<ServerMsg>, pb::IBufferMessage {
  /// <summary>
  /// One parser is shared by all callers. Its factory makes a fresh empty ServerMsg for each parse,
  /// so every parse starts from an empty message and fills it through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<ServerMsg> _parser = new pb::MessageParser<ServerMsg>(() => new ServerMsg());
  /// <summary>
  /// This is the entry point for decoding, as in ServerMsg.Parser.ParseFrom(bytes). The parser
  /// builds a new message with the factory above and then merges the input into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ServerMsg> Parser { get { return _parser; } }

  /// <summary>
  /// Looks up the reflection descriptor by position, as index 1 in the message types of the
  /// Webapi2Reflection file descriptor. That index follows the declaration order in the schema, so
  /// moving messages there changes which descriptor this returns unless the index moves with them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::WebAPI2.Webapi2Reflection.Descriptor.MessageTypes[1]; }
  }

  /// <summary>
  /// Explicit IMessage implementation, so code that only holds the interface, such as JSON
  /// formatting, reaches the same static descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Stays null until InternalMergeFrom meets a tag that is neither a known field nor a registered
  /// extension. The hash, write and size code all test for null before using it, so messages built
  /// in code carry no set at all.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Holds values for extension fields declared against ServerMsg. Like _unknownFields it starts
  /// null, and the ExtensionSet helpers take it by ref so that they can allocate it on first use.
  /// </summary>
  private pb::ExtensionSet<global::WebAPI2.ServerMsg> _extensions;
  private pb::ExtensionSet<global::WebAPI2.ServerMsg> _Extensions {
    get { return _extensions; }
  }

  /// <summary>
  /// Empty constructor. Singular fields start null and each repeated list starts empty through its
  /// field initializer, which is the state the parser factory relies on.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerMsg() {
  }

  /// <summary>
  /// Copy constructor: each singular message is cloned when present and left null when absent, and
  /// each repeated list is replaced by its own Clone, so adding to or removing from the copy's
  /// lists leaves the source's lists unchanged. Chaining to this() runs the field initializers
  /// first, and the readonly lists are then reassigned here, which C# allows inside a constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerMsg(ServerMsg other) : this() {
    // Null stays null rather than becoming an empty instance, so presence carries over: a field
    // absent in the source is still skipped by InternalWriteTo in the copy.
    logonResult_ = other.logonResult_ != null ? other.logonResult_.Clone() : null;
    logonRoutineServer_ = other.logonRoutineServer_ != null ? other.logonRoutineServer_.Clone() : null;
    passwordChangeResult_ = other.passwordChangeResult_ != null ? other.passwordChangeResult_.Clone() : null;
    passwordChangeRoutineServer_ = other.passwordChangeRoutineServer_ != null ? other.passwordChangeRoutineServer_.Clone() : null;
    restoreOrJoinSessionResult_ = other.restoreOrJoinSessionResult_ != null ? other.restoreOrJoinSessionResult_.Clone() : null;
    // Repeated fields need no null test because the getter-only lists are created with the message
    // and cannot be replaced from outside.
    concurrentConnectionJoinResults_ = other.concurrentConnectionJoinResults_.Clone();
    loggedOff_ = other.loggedOff_ != null ? other.loggedOff_.Clone() : null;
    userMessages_ = other.userMessages_.Clone();
    obtainDemoCredentialsResults_ = other.obtainDemoCredentialsResults_.Clone();
    userSessionStateResults_ = other.userSessionStateResults_.Clone();
    ping_ = other.ping_ != null ? other.ping_.Clone() : null;
    pong_ = other.pong_ != null ? other.pong_.Clone() : null;
    setCollapsingLevelResults_ = other.setCollapsingLevelResults_.Clone();
    informationReports_ = other.informationReports_.Clone();
    orderRequestRejects_ = other.orderRequestRejects_.Clone();
    orderRequestAcks_ = other.orderRequestAcks_.Clone();
    allocationReports_ = other.allocationReports_.Clone();
    tradeSubscriptionStatuses_ = other.tradeSubscriptionStatuses_.Clone();
    tradeSnapshotCompletions_ = other.tradeSnapshotCompletions_.Clone();
    orderStatuses_ = other.orderStatuses_.Clone();
    positionStatuses_ = other.positionStatuses_.Clone();
    collateralStatuses_ = other.collateralStatuses_.Clone();
    accountSummaryStatuses_ = other.accountSummaryStatuses_.Clone();
    exchangePositionStatuses_ = other.exchangePositionStatuses_.Clone();
    exchangeBalanceStatuses_ = other.exchangeBalanceStatuses_.Clone();
    goFlatStatuses_ = other.goFlatStatuses_.Clone();
    marketDataSubscriptionStatuses_ = other.marketDataSubscriptionStatuses_.Clone();
    realTimeMarketData_ = other.realTimeMarketData_.Clone();
    timeAndSalesReports_ = other.timeAndSalesReports_.Clone();
    timeBarReports_ = other.timeBarReports_.Clone();
    volumeProfileReports_ = other.volumeProfileReports_.Clone();
    nonTimedBarReports_ = other.nonTimedBarReports_.Clone();
    ruleResults_ = other.ruleResults_.Clone();
    accountLogonResults_ = other.accountLogonResults_.Clone();
    accountPasswordChangeResults_ = other.accountPasswordChangeResults_.Clone();
    accountLogoffResults_ = other.accountLogoffResults_.Clone();
    accountLogonRoutinesServer_ = other.accountLogonRoutinesServer_.Clone();
    accountPasswordChangeRoutinesServer_ = other.accountPasswordChangeRoutinesServer_.Clone();
    metadataAdminResults_ = other.metadataAdminResults_.Clone();
    otcReports_ = other.otcReports_.Clone();
    rfqReports_ = other.rfqReports_.Clone();
    rfqSubscriptionReports_ = other.rfqSubscriptionReports_.Clone();
    optionCalculationReports_ = other.optionCalculationReports_.Clone();
    quareviaReports_ = other.quareviaReports_.Clone();
    // Unknown fields and extensions are copied as well, so a clone writes the same fields as the
    // original, including ones this class does not recognise.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  /// <summary>
  /// Returns a new message built by the copy constructor, with its own singular instances and its
  /// own lists.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerMsg Clone() {
    return new ServerMsg(this);
  }

  /// <summary>Field number for the "logon_result" field.</summary>
  public const int LogonResultFieldNumber = 100;
  /// <summary>
  /// Singular message field where null means absent. Field number 100 gives the tag 100 × 8 + 2 =
  /// 802, which InternalWriteTo writes as the bytes 162, 6 and InternalMergeFrom matches as case
  /// 802.
  /// </summary>
  private global::UserSession2.LogonResult logonResult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.LogonResult LogonResult {
    // The setter stores whatever it is given, null included. Assigning null clears the field,
    // because the write, size, hash and merge code use the null test as the only presence check.
    get { return logonResult_; }
    set {
      logonResult_ = value;
    }
  }

  /// <summary>Field number for the "logon_routine_server" field.</summary>
  public const int LogonRoutineServerFieldNumber = 109;
  /// <summary>
  /// Field 109 gives the tag 109 × 8 + 2 = 874, a two-byte varint written as 234, 6 and parsed as
  /// case 874. It is declared second here but written after ping and pong, since InternalWriteTo
  /// follows field-number order.
  /// </summary>
  private global::UserSession2.LogonRoutineServer logonRoutineServer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.LogonRoutineServer LogonRoutineServer {
    get { return logonRoutineServer_; }
    set {
      logonRoutineServer_ = value;
    }
  }

  /// <summary>Field number for the "password_change_result" field.</summary>
  public const int PasswordChangeResultFieldNumber = 103;
  /// <summary>
  /// Field 103 gives the tag 826, written as 186, 6. On the wire it sits between logged_off (102)
  /// and user_messages (104), although it is declared third here.
  /// </summary>
  private global::UserSession2.PasswordChangeResult passwordChangeResult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.PasswordChangeResult PasswordChangeResult {
    get { return passwordChangeResult_; }
    set {
      passwordChangeResult_ = value;
    }
  }

  /// <summary>Field number for the "password_change_routine_server" field.</summary>
  public const int PasswordChangeRoutineServerFieldNumber = 110;
  /// <summary>
  /// Field 110 gives the tag 882, written as 242, 6, and is the last singular field InternalWriteTo
  /// emits.
  /// </summary>
  private global::UserSession2.PasswordChangeRoutineServer passwordChangeRoutineServer_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.PasswordChangeRoutineServer PasswordChangeRoutineServer {
    get { return passwordChangeRoutineServer_; }
    set {
      passwordChangeRoutineServer_ = value;
    }
  }

  /// <summary>Field number for the "restore_or_join_session_result" field.</summary>
  public const int RestoreOrJoinSessionResultFieldNumber = 101;
  /// <summary>
  /// Field 101 gives the tag 810, written as the bytes 170, 6. It is the second singular field on
  /// the wire, after logon_result.
  /// </summary>
  private global::UserSession2.RestoreOrJoinSessionResult restoreOrJoinSessionResult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.RestoreOrJoinSessionResult RestoreOrJoinSessionResult {
    get { return restoreOrJoinSessionResult_; }
    set {
      restoreOrJoinSessionResult_ = value;
    }
  }

  /// <summary>Field number for the "concurrent_connection_join_results" field.</summary>
  public const int ConcurrentConnectionJoinResultsFieldNumber = 111;
  /// <summary>
  /// Codec for field 111. ForMessage takes the full tag 111 × 8 + 2 = 890 and writes it before each
  /// element along with that element's length prefix. When reading, it builds each element with the
  /// given parser. The same 890 must appear as a case label in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.ConcurrentConnectionJoin> _repeated_concurrentConnectionJoinResults_codec
      = pb::FieldCodec.ForMessage(890, global::UserSession2.ConcurrentConnectionJoin.Parser);
  /// <summary>
  /// Repeated fields are readonly and created once. Callers add, remove or clear entries through
  /// the property but cannot swap in another list. An empty list writes nothing and adds nothing to
  /// the size.
  /// </summary>
  private readonly pbc::RepeatedField<global::UserSession2.ConcurrentConnectionJoin> concurrentConnectionJoinResults_ = new pbc::RepeatedField<global::UserSession2.ConcurrentConnectionJoin>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::UserSession2.ConcurrentConnectionJoin> ConcurrentConnectionJoinResults {
    get { return concurrentConnectionJoinResults_; }
  }

  /// <summary>Field number for the "logged_off" field.</summary>
  public const int LoggedOffFieldNumber = 102;
  /// <summary>
  /// Field 102 gives the tag 818, written as 178, 6. Like the other singular fields, a second
  /// occurrence on the wire is merged into the existing instance instead of replacing it.
  /// </summary>
  private global::UserSession2.LoggedOff loggedOff_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.LoggedOff LoggedOff {
    get { return loggedOff_; }
    set {
      loggedOff_ = value;
    }
  }

  /// <summary>Field number for the "user_messages" field.</summary>
  public const int UserMessagesFieldNumber = 104;
  /// <summary>
  /// Field 104 gives the tag 104 × 8 + 2 = 834. That is above 127, so each element's tag takes two
  /// bytes, which the codec counts in CalculateSize.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.UserMessage> _repeated_userMessages_codec
      = pb::FieldCodec.ForMessage(834, global::UserSession2.UserMessage.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.UserMessage> userMessages_ = new pbc::RepeatedField<global::UserSession2.UserMessage>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::UserSession2.UserMessage> UserMessages {
    get { return userMessages_; }
  }

  /// <summary>Field number for the "obtain_demo_credentials_results" field.</summary>
  public const int ObtainDemoCredentialsResultsFieldNumber = 105;
  /// <summary>
  /// Field 105 gives the tag 842, which must match case 842 in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.ObtainDemoCredentialsResult> _repeated_obtainDemoCredentialsResults_codec
      = pb::FieldCodec.ForMessage(842, global::UserSession2.ObtainDemoCredentialsResult.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.ObtainDemoCredentialsResult> obtainDemoCredentialsResults_ = new pbc::RepeatedField<global::UserSession2.ObtainDemoCredentialsResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::UserSession2.ObtainDemoCredentialsResult> ObtainDemoCredentialsResults {
    get { return obtainDemoCredentialsResults_; }
  }

  /// <summary>Field number for the "user_session_state_results" field.</summary>
  public const int UserSessionStateResultsFieldNumber = 106;
  /// <summary>
  /// Field 106 gives the tag 850; entries read under it are appended to userSessionStateResults_ in
  /// arrival order.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.UserSessionStateResult> _repeated_userSessionStateResults_codec
      = pb::FieldCodec.ForMessage(850, global::UserSession2.UserSessionStateResult.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.UserSessionStateResult> userSessionStateResults_ = new pbc::RepeatedField<global::UserSession2.UserSessionStateResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::UserSession2.UserSessionStateResult> UserSessionStateResults {
    get { return userSessionStateResults_; }
  }

  /// <summary>Field number for the "ping" field.</summary>
  public const int PingFieldNumber = 107;
  /// <summary>
  /// Field 107 gives the tag 858, written as 218, 6 just after the three repeated user-session
  /// lists.
  /// </summary>
  private global::UserSession2.Ping ping_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.Ping Ping {
    get { return ping_; }
    // Because presence is only the null test, a Ping holding nothing but default values is still
    // written as an empty record, while null writes nothing at all.
    set {
      ping_ = value;
    }
  }

  /// <summary>Field number for the "pong" field.</summary>
  public const int PongFieldNumber = 108;
  /// <summary>
  /// Field 108 gives the tag 866, written as 226, 6.
  /// </summary>
  private global::UserSession2.Pong pong_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::UserSession2.Pong Pong {
    get { return pong_; }
    set {
      pong_ = value;
    }
  }

  /// <summary>Field number for the "set_collapsing_level_results" field.</summary>
  public const int SetCollapsingLevelResultsFieldNumber = 112;
  /// <summary>
  /// Field 112 gives the tag 898, the highest tag among the user-session fields and the last
  /// written before field 200.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserSession2.SetCollapsingLevelResult> _repeated_setCollapsingLevelResults_codec
      = pb::FieldCodec.ForMessage(898, global::UserSession2.SetCollapsingLevelResult.Parser);
  private readonly pbc::RepeatedField<global::UserSession2.SetCollapsingLevelResult> setCollapsingLevelResults_ = new pbc::RepeatedField<global::UserSession2.SetCollapsingLevelResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::UserSession2.SetCollapsingLevelResult> SetCollapsingLevelResults {
    get { return setCollapsingLevelResults_; }
  }

  /// <summary>Field number for the "information_reports" field.</summary>
  public const int InformationReportsFieldNumber = 1;
  /// <summary>
  /// Field 1 gives the tag 1 × 8 + 2 = 10. Field numbers 1 to 15 with wire type 2 produce tags
  /// below 128, so each element's tag fits in one byte.
  /// </summary>
  private static readonly pb::FieldCodec<global::WebAPI2.InformationReport> _repeated_informationReports_codec
      = pb::FieldCodec.ForMessage(10, global::WebAPI2.InformationReport.Parser);
  private readonly pbc::RepeatedField<global::WebAPI2.InformationReport> informationReports_ = new pbc::RepeatedField<global::WebAPI2.InformationReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::WebAPI2.InformationReport> InformationReports {
    get { return informationReports_; }
  }

  /// <summary>Field number for the "order_request_rejects" field.</summary>
  public const int OrderRequestRejectsFieldNumber = 2;
  /// <summary>
  /// Field 2 gives the tag 18, a one-byte tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.OrderRequestReject> _repeated_orderRequestRejects_codec
      = pb::FieldCodec.ForMessage(18, global::Order2.OrderRequestReject.Parser);
  private readonly pbc::RepeatedField<global::Order2.OrderRequestReject> orderRequestRejects_ = new pbc::RepeatedField<global::Order2.OrderRequestReject>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Order2.OrderRequestReject> OrderRequestRejects {
    get { return orderRequestRejects_; }
  }

  /// <summary>Field number for the "order_request_acks" field.</summary>
  public const int OrderRequestAcksFieldNumber = 25;
  /// <summary>
  /// Field 25 gives the tag 25 × 8 + 2 = 202. It needs two bytes per element, although the field
  /// sits near the one-byte range in meaning.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.OrderRequestAck> _repeated_orderRequestAcks_codec
      = pb::FieldCodec.ForMessage(202, global::Order2.OrderRequestAck.Parser);
  private readonly pbc::RepeatedField<global::Order2.OrderRequestAck> orderRequestAcks_ = new pbc::RepeatedField<global::Order2.OrderRequestAck>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Order2.OrderRequestAck> OrderRequestAcks {
    get { return orderRequestAcks_; }
  }

  /// <summary>Field number for the "allocation_reports" field.</summary>
  public const int AllocationReportsFieldNumber = 32;
  /// <summary>
  /// Field 32 gives the tag 258. It is written just before quarevia_reports (33) and after
  /// go_flat_statuses (30).
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AllocationReport> _repeated_allocationReports_codec
      = pb::FieldCodec.ForMessage(258, global::Order2.AllocationReport.Parser);
  private readonly pbc::RepeatedField<global::Order2.AllocationReport> allocationReports_ = new pbc::RepeatedField<global::Order2.AllocationReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Order2.AllocationReport> AllocationReports {
    get { return allocationReports_; }
  }

  /// <summary>Field number for the "trade_subscription_statuses" field.</summary>
  public const int TradeSubscriptionStatusesFieldNumber = 3;
  /// <summary>
  /// Field 3 gives the tag 26.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.TradeSubscriptionStatus> _repeated_tradeSubscriptionStatuses_codec
      = pb::FieldCodec.ForMessage(26, global::TradeRouting2.TradeSubscriptionStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.TradeSubscriptionStatus> tradeSubscriptionStatuses_ = new pbc::RepeatedField<global::TradeRouting2.TradeSubscriptionStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.TradeSubscriptionStatus> TradeSubscriptionStatuses {
    get { return tradeSubscriptionStatuses_; }
  }

  /// <summary>Field number for the "trade_snapshot_completions" field.</summary>
  public const int TradeSnapshotCompletionsFieldNumber = 4;
  /// <summary>
  /// Field 4 gives the tag 34.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.TradeSnapshotCompletion> _repeated_tradeSnapshotCompletions_codec
      = pb::FieldCodec.ForMessage(34, global::TradeRouting2.TradeSnapshotCompletion.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.TradeSnapshotCompletion> tradeSnapshotCompletions_ = new pbc::RepeatedField<global::TradeRouting2.TradeSnapshotCompletion>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.TradeSnapshotCompletion> TradeSnapshotCompletions {
    get { return tradeSnapshotCompletions_; }
  }

  /// <summary>Field number for the "order_statuses" field.</summary>
  public const int OrderStatusesFieldNumber = 5;
  /// <summary>
  /// Field 5 gives the tag 42. Two OrderStatus entries therefore produce the tag 42 twice, once
  /// before each length-prefixed element.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.OrderStatus> _repeated_orderStatuses_codec
      = pb::FieldCodec.ForMessage(42, global::Order2.OrderStatus.Parser);
  private readonly pbc::RepeatedField<global::Order2.OrderStatus> orderStatuses_ = new pbc::RepeatedField<global::Order2.OrderStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Order2.OrderStatus> OrderStatuses {
    get { return orderStatuses_; }
  }

  /// <summary>Field number for the "position_statuses" field.</summary>
  public const int PositionStatusesFieldNumber = 6;
  /// <summary>
  /// Field 6 gives the tag 50.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.PositionStatus> _repeated_positionStatuses_codec
      = pb::FieldCodec.ForMessage(50, global::TradeRouting2.PositionStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.PositionStatus> positionStatuses_ = new pbc::RepeatedField<global::TradeRouting2.PositionStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.PositionStatus> PositionStatuses {
    get { return positionStatuses_; }
  }

  /// <summary>Field number for the "collateral_statuses" field.</summary>
  public const int CollateralStatusesFieldNumber = 7;
  /// <summary>
  /// Field 7 gives the tag 58.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.CollateralStatus> _repeated_collateralStatuses_codec
      = pb::FieldCodec.ForMessage(58, global::TradeRouting2.CollateralStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.CollateralStatus> collateralStatuses_ = new pbc::RepeatedField<global::TradeRouting2.CollateralStatus>();
  /// <summary>
  /// The property is marked Obsolete, so code that reads it gets a compiler warning. The list is
  /// still copied, compared, hashed, written and parsed (case 58) like the other lists.
  /// </summary>
  [global::System.ObsoleteAttribute()]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.CollateralStatus> CollateralStatuses {
    get { return collateralStatuses_; }
  }

  /// <summary>Field number for the "account_summary_statuses" field.</summary>
  public const int AccountSummaryStatusesFieldNumber = 24;
  /// <summary>
  /// Field 24 gives the tag 194. It is declared among the position statuses but written between
  /// fields 23 and 25.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.AccountSummaryStatus> _repeated_accountSummaryStatuses_codec
      = pb::FieldCodec.ForMessage(194, global::TradeRouting2.AccountSummaryStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.AccountSummaryStatus> accountSummaryStatuses_ = new pbc::RepeatedField<global::TradeRouting2.AccountSummaryStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.AccountSummaryStatus> AccountSummaryStatuses {
    get { return accountSummaryStatuses_; }
  }

  /// <summary>Field number for the "exchange_position_statuses" field.</summary>
  public const int ExchangePositionStatusesFieldNumber = 28;
  /// <summary>
  /// Field 28 gives the tag 226. That number also appears as the first byte of the Pong tag, but
  /// here it is a whole tag value and not a byte.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.ExchangePositionStatus> _repeated_exchangePositionStatuses_codec
      = pb::FieldCodec.ForMessage(226, global::TradeRouting2.ExchangePositionStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.ExchangePositionStatus> exchangePositionStatuses_ = new pbc::RepeatedField<global::TradeRouting2.ExchangePositionStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.ExchangePositionStatus> ExchangePositionStatuses {
    get { return exchangePositionStatuses_; }
  }

  /// <summary>Field number for the "exchange_balance_statuses" field.</summary>
  public const int ExchangeBalanceStatusesFieldNumber = 29;
  /// <summary>
  /// Field 29 gives the tag 234.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.ExchangeBalanceStatus> _repeated_exchangeBalanceStatuses_codec
      = pb::FieldCodec.ForMessage(234, global::TradeRouting2.ExchangeBalanceStatus.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.ExchangeBalanceStatus> exchangeBalanceStatuses_ = new pbc::RepeatedField<global::TradeRouting2.ExchangeBalanceStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::TradeRouting2.ExchangeBalanceStatus> ExchangeBalanceStatuses {
    get { return exchangeBalanceStatuses_; }
  }

  /// <summary>Field number for the "go_flat_statuses" field.</summary>
  public const int GoFlatStatusesFieldNumber = 30;
  /// <summary>
  /// Field 30 gives the tag 242.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.GoFlatStatus> _repeated_goFlatStatuses_codec
      = pb::FieldCodec.ForMessage(242, global::Order2.GoFlatStatus.Parser);
  private readonly pbc::RepeatedField<global::Order2.GoFlatStatus> goFlatStatuses_ = new pbc::RepeatedField<global::Order2.GoFlatStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Order2.GoFlatStatus> GoFlatStatuses {
    get { return goFlatStatuses_; }
  }

  /// <summary>Field number for the "market_data_subscription_statuses" field.</summary>
  public const int MarketDataSubscriptionStatusesFieldNumber = 8;
  /// <summary>
  /// Field 8 gives the tag 66.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.MarketDataSubscriptionStatus> _repeated_marketDataSubscriptionStatuses_codec
      = pb::FieldCodec.ForMessage(66, global::MarketData2.MarketDataSubscriptionStatus.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.MarketDataSubscriptionStatus> marketDataSubscriptionStatuses_ = new pbc::RepeatedField<global::MarketData2.MarketDataSubscriptionStatus>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MarketData2.MarketDataSubscriptionStatus> MarketDataSubscriptionStatuses {
    get { return marketDataSubscriptionStatuses_; }
  }

  /// <summary>Field number for the "real_time_market_data" field.</summary>
  public const int RealTimeMarketDataFieldNumber = 9;
  /// <summary>
  /// Field 9 gives the tag 74. Field numbers 10 and 11 are not used by this message, so tags 82 and
  /// 90 fall to the default branch when reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.RealTimeMarketData> _repeated_realTimeMarketData_codec
      = pb::FieldCodec.ForMessage(74, global::MarketData2.RealTimeMarketData.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.RealTimeMarketData> realTimeMarketData_ = new pbc::RepeatedField<global::MarketData2.RealTimeMarketData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MarketData2.RealTimeMarketData> RealTimeMarketData {
    get { return realTimeMarketData_; }
  }

  /// <summary>Field number for the "time_and_sales_reports" field.</summary>
  public const int TimeAndSalesReportsFieldNumber = 12;
  /// <summary>
  /// Field 12 gives the tag 98.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.TimeAndSalesReport> _repeated_timeAndSalesReports_codec
      = pb::FieldCodec.ForMessage(98, global::Historical2.TimeAndSalesReport.Parser);
  private readonly pbc::RepeatedField<global::Historical2.TimeAndSalesReport> timeAndSalesReports_ = new pbc::RepeatedField<global::Historical2.TimeAndSalesReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.TimeAndSalesReport> TimeAndSalesReports {
    get { return timeAndSalesReports_; }
  }

  /// <summary>Field number for the "time_bar_reports" field.</summary>
  public const int TimeBarReportsFieldNumber = 13;
  /// <summary>
  /// Field 13 gives the tag 106.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.TimeBarReport> _repeated_timeBarReports_codec
      = pb::FieldCodec.ForMessage(106, global::Historical2.TimeBarReport.Parser);
  private readonly pbc::RepeatedField<global::Historical2.TimeBarReport> timeBarReports_ = new pbc::RepeatedField<global::Historical2.TimeBarReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.TimeBarReport> TimeBarReports {
    get { return timeBarReports_; }
  }

  /// <summary>Field number for the "volume_profile_reports" field.</summary>
  public const int VolumeProfileReportsFieldNumber = 14;
  /// <summary>
  /// Field 14 gives the tag 114.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.VolumeProfileReport> _repeated_volumeProfileReports_codec
      = pb::FieldCodec.ForMessage(114, global::Historical2.VolumeProfileReport.Parser);
  private readonly pbc::RepeatedField<global::Historical2.VolumeProfileReport> volumeProfileReports_ = new pbc::RepeatedField<global::Historical2.VolumeProfileReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.VolumeProfileReport> VolumeProfileReports {
    get { return volumeProfileReports_; }
  }

  /// <summary>Field number for the "non_timed_bar_reports" field.</summary>
  public const int NonTimedBarReportsFieldNumber = 19;
  /// <summary>
  /// Field 19 gives the tag 154. It is declared after the volume profiles but written after field
  /// 18 by number.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.NonTimedBarReport> _repeated_nonTimedBarReports_codec
      = pb::FieldCodec.ForMessage(154, global::Historical2.NonTimedBarReport.Parser);
  private readonly pbc::RepeatedField<global::Historical2.NonTimedBarReport> nonTimedBarReports_ = new pbc::RepeatedField<global::Historical2.NonTimedBarReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Historical2.NonTimedBarReport> NonTimedBarReports {
    get { return nonTimedBarReports_; }
  }

  /// <summary>Field number for the "rule_results" field.</summary>
  public const int RuleResultsFieldNumber = 15;
  /// <summary>
  /// Field 15 gives the tag 15 × 8 + 2 = 122, the largest tag in this message that still fits in a
  /// single byte.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.RuleResult> _repeated_ruleResults_codec
      = pb::FieldCodec.ForMessage(122, global::Rules1.RuleResult.Parser);
  private readonly pbc::RepeatedField<global::Rules1.RuleResult> ruleResults_ = new pbc::RepeatedField<global::Rules1.RuleResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Rules1.RuleResult> RuleResults {
    get { return ruleResults_; }
  }

  /// <summary>Field number for the "account_logon_results" field.</summary>
  public const int AccountLogonResultsFieldNumber = 16;
  /// <summary>
  /// Field 16 gives the tag 130, the first tag here that needs two varint bytes per element.
  /// </summary>
  private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogonResult> _repeated_accountLogonResults_codec
      = pb::FieldCodec.ForMessage(130, global::AccountAuthorization2.AccountLogonResult.Parser);
  private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogonResult> accountLogonResults_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogonResult>();
  /// <summary>
  /// Marked Obsolete like collateral_statuses, so reading it warns at compile time. It still takes
  /// part in copy, equality, hashing, sizing, writing and case 130 parsing.
  /// </summary>
  [global::System.ObsoleteAttribute()]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::AccountAuthorization2.AccountLogonResult> AccountLogonResults {
    get { return accountLogonResults_; }
  }

  /// <summary>Field number for the "account_password_change_results" field.</summary>
  public const int AccountPasswordChangeResultsFieldNumber = 17;
  /// <summary>
  /// Field 17 gives the tag 138.
  /// </summary>
  private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountPasswordChangeResult> _repeated_accountPasswordChangeResults_codec
      = pb::FieldCodec.ForMessage(138, global::AccountAuthorization2.AccountPasswordChangeResult.Parser);
  private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeResult> accountPasswordChangeResults_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeResult> AccountPasswordChangeResults {
    get { return accountPasswordChangeResults_; }
  }

  /// <summary>Field number for the "account_logoff_results" field.</summary>
  public const int AccountLogoffResultsFieldNumber = 18;
  /// <summary>
  /// Field 18 gives the tag 146.
  /// </summary>
  private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogoffResult> _repeated_accountLogoffResults_codec
      = pb::FieldCodec.ForMessage(146, global::AccountAuthorization2.AccountLogoffResult.Parser);
  private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogoffResult> accountLogoffResults_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogoffResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::AccountAuthorization2.AccountLogoffResult> AccountLogoffResults {
    get { return accountLogoffResults_; }
  }

  /// <summary>Field number for the "account_logon_routines_server" field.</summary>
  public const int AccountLogonRoutinesServerFieldNumber = 26;
  /// <summary>
  /// Field 26 gives the tag 210.
  /// </summary>
  private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogonRoutineServer> _repeated_accountLogonRoutinesServer_codec
      = pb::FieldCodec.ForMessage(210, global::AccountAuthorization2.AccountLogonRoutineServer.Parser);
  private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineServer> accountLogonRoutinesServer_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineServer>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineServer> AccountLogonRoutinesServer {
    get { return accountLogonRoutinesServer_; }
  }

  /// <summary>Field number for the "account_password_change_routines_server" field.</summary>
  public const int AccountPasswordChangeRoutinesServerFieldNumber = 27;
  /// <summary>
  /// Field 27 gives the tag 218. That value is also the first byte of the Ping tag, but here it is
  /// a whole tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountPasswordChangeRoutineServer> _repeated_accountPasswordChangeRoutinesServer_codec
      = pb::FieldCodec.ForMessage(218, global::AccountAuthorization2.AccountPasswordChangeRoutineServer.Parser);
  private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineServer> accountPasswordChangeRoutinesServer_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineServer>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineServer> AccountPasswordChangeRoutinesServer {
    get { return accountPasswordChangeRoutinesServer_; }
  }

  /// <summary>Field number for the "metadata_admin_results" field.</summary>
  public const int MetadataAdminResultsFieldNumber = 20;
  /// <summary>
  /// Field 20 gives the tag 20 × 8 + 2 = 162. It is unrelated to the byte 162 that begins the
  /// logon_result tag, which as a whole varint is 802.
  /// </summary>
  private static readonly pb::FieldCodec<global::MetadataAdmin2.MetadataAdminResult> _repeated_metadataAdminResults_codec
      = pb::FieldCodec.ForMessage(162, global::MetadataAdmin2.MetadataAdminResult.Parser);
  private readonly pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminResult> metadataAdminResults_ = new pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminResult> MetadataAdminResults {
    get { return metadataAdminResults_; }
  }

  /// <summary>Field number for the "otc_reports" field.</summary>
  public const int OtcReportsFieldNumber = 21;
  /// <summary>
  /// Field 21 gives the tag 170.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.OtcReport> _repeated_otcReports_codec
      = pb::FieldCodec.ForMessage(170, global::Otc1.OtcReport.Parser);
  private readonly pbc::RepeatedField<global::Otc1.OtcReport> otcReports_ = new pbc::RepeatedField<global::Otc1.OtcReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Otc1.OtcReport> OtcReports {
    get { return otcReports_; }
  }

  /// <summary>Field number for the "rfq_reports" field.</summary>
  public const int RfqReportsFieldNumber = 22;
  /// <summary>
  /// Field 22 gives the tag 178.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.RFQReport> _repeated_rfqReports_codec
      = pb::FieldCodec.ForMessage(178, global::MarketData2.RFQReport.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.RFQReport> rfqReports_ = new pbc::RepeatedField<global::MarketData2.RFQReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MarketData2.RFQReport> RfqReports {
    get { return rfqReports_; }
  }

  /// <summary>Field number for the "rfq_subscription_reports" field.</summary>
  public const int RfqSubscriptionReportsFieldNumber = 200;
  /// <summary>
  /// Field 200 gives the tag 200 × 8 + 2 = 1602, the highest tag in the message. It is still below
  /// 16384, so it takes two varint bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.RFQSubscriptionReport> _repeated_rfqSubscriptionReports_codec
      = pb::FieldCodec.ForMessage(1602, global::MarketData2.RFQSubscriptionReport.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.RFQSubscriptionReport> rfqSubscriptionReports_ = new pbc::RepeatedField<global::MarketData2.RFQSubscriptionReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MarketData2.RFQSubscriptionReport> RfqSubscriptionReports {
    get { return rfqSubscriptionReports_; }
  }

  /// <summary>Field number for the "option_calculation_reports" field.</summary>
  public const int OptionCalculationReportsFieldNumber = 23;
  /// <summary>
  /// Field 23 gives the tag 186.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.OptionCalculationReport> _repeated_optionCalculationReports_codec
      = pb::FieldCodec.ForMessage(186, global::MarketData2.OptionCalculationReport.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.OptionCalculationReport> optionCalculationReports_ = new pbc::RepeatedField<global::MarketData2.OptionCalculationReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::MarketData2.OptionCalculationReport> OptionCalculationReports {
    get { return optionCalculationReports_; }
  }

  /// <summary>Field number for the "quarevia_reports" field.</summary>
  public const int QuareviaReportsFieldNumber = 33;
  /// <summary>
  /// Field 33 gives the tag 266, the last of the low-numbered repeated fields written before the
  /// session fields.
  /// </summary>
  private static readonly pb::FieldCodec<global::QuareviaApi.Report> _repeated_quareviaReports_codec
      = pb::FieldCodec.ForMessage(266, global::QuareviaApi.Report.Parser);
  private readonly pbc::RepeatedField<global::QuareviaApi.Report> quareviaReports_ = new pbc::RepeatedField<global::QuareviaApi.Report>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::QuareviaApi.Report> QuareviaReports {
    get { return quareviaReports_; }
  }

  /// <summary>
  /// Routes to the typed overload. The as cast gives null for any other type, which that overload
  /// treats as unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ServerMsg);
  }

  /// <summary>
  /// Two messages are equal when each pair of singular fields is equal (both null counts as equal),
  /// each pair of lists holds equal elements in the same order, and the extension and unknown-field
  /// sets match. The method returns at the first difference.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ServerMsg other) {
    // A null argument is never equal, and the same reference is equal without comparing any
    // fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles null on either side before calling the field's own Equals. An empty
    // but present LogonResult is therefore not equal to an absent one, which matches the write
    // code, where the first is emitted and the second is not.
    if (!object.Equals(LogonResult, other.LogonResult)) return false;
    if (!object.Equals(LogonRoutineServer, other.LogonRoutineServer)) return false;
    if (!object.Equals(PasswordChangeResult, other.PasswordChangeResult)) return false;
    if (!object.Equals(PasswordChangeRoutineServer, other.PasswordChangeRoutineServer)) return false;
    if (!object.Equals(RestoreOrJoinSessionResult, other.RestoreOrJoinSessionResult)) return false;
    // Lists compare position by position, so [a, b] against [b, a] is unequal even though they
    // hold the same elements.
    if(!concurrentConnectionJoinResults_.Equals(other.concurrentConnectionJoinResults_)) return false;
    if (!object.Equals(LoggedOff, other.LoggedOff)) return false;
    if(!userMessages_.Equals(other.userMessages_)) return false;
    if(!obtainDemoCredentialsResults_.Equals(other.obtainDemoCredentialsResults_)) return false;
    if(!userSessionStateResults_.Equals(other.userSessionStateResults_)) return false;
    if (!object.Equals(Ping, other.Ping)) return false;
    if (!object.Equals(Pong, other.Pong)) return false;
    if(!setCollapsingLevelResults_.Equals(other.setCollapsingLevelResults_)) return false;
    if(!informationReports_.Equals(other.informationReports_)) return false;
    if(!orderRequestRejects_.Equals(other.orderRequestRejects_)) return false;
    if(!orderRequestAcks_.Equals(other.orderRequestAcks_)) return false;
    if(!allocationReports_.Equals(other.allocationReports_)) return false;
    if(!tradeSubscriptionStatuses_.Equals(other.tradeSubscriptionStatuses_)) return false;
    if(!tradeSnapshotCompletions_.Equals(other.tradeSnapshotCompletions_)) return false;
    if(!orderStatuses_.Equals(other.orderStatuses_)) return false;
    if(!positionStatuses_.Equals(other.positionStatuses_)) return false;
    if(!collateralStatuses_.Equals(other.collateralStatuses_)) return false;
    if(!accountSummaryStatuses_.Equals(other.accountSummaryStatuses_)) return false;
    if(!exchangePositionStatuses_.Equals(other.exchangePositionStatuses_)) return false;
    if(!exchangeBalanceStatuses_.Equals(other.exchangeBalanceStatuses_)) return false;
    if(!goFlatStatuses_.Equals(other.goFlatStatuses_)) return false;
    if(!marketDataSubscriptionStatuses_.Equals(other.marketDataSubscriptionStatuses_)) return false;
    if(!realTimeMarketData_.Equals(other.realTimeMarketData_)) return false;
    if(!timeAndSalesReports_.Equals(other.timeAndSalesReports_)) return false;
    if(!timeBarReports_.Equals(other.timeBarReports_)) return false;
    if(!volumeProfileReports_.Equals(other.volumeProfileReports_)) return false;
    if(!nonTimedBarReports_.Equals(other.nonTimedBarReports_)) return false;
    if(!ruleResults_.Equals(other.ruleResults_)) return false;
    if(!accountLogonResults_.Equals(other.accountLogonResults_)) return false;
    if(!accountPasswordChangeResults_.Equals(other.accountPasswordChangeResults_)) return false;
    if(!accountLogoffResults_.Equals(other.accountLogoffResults_)) return false;
    if(!accountLogonRoutinesServer_.Equals(other.accountLogonRoutinesServer_)) return false;
    if(!accountPasswordChangeRoutinesServer_.Equals(other.accountPasswordChangeRoutinesServer_)) return false;
    if(!metadataAdminResults_.Equals(other.metadataAdminResults_)) return false;
    if(!otcReports_.Equals(other.otcReports_)) return false;
    if(!rfqReports_.Equals(other.rfqReports_)) return false;
    if(!rfqSubscriptionReports_.Equals(other.rfqSubscriptionReports_)) return false;
    if(!optionCalculationReports_.Equals(other.optionCalculationReports_)) return false;
    if(!quareviaReports_.Equals(other.quareviaReports_)) return false;
    // Extensions and unknown fields are compared last. A parsed message that picked up an
    // unrecognised tag is not equal to one built in code without it, even when every known field
    // matches.
    if (!object.Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present singular field and of each list, so
    // messages that are equal under Equals get the same hash. XOR does not depend on order, so the
    // order of these lines does not affect the result.
    int hash = 1;
    // Absent singular fields contribute nothing, which lines up with Equals treating two nulls as
    // equal.
    if (logonResult_ != null) hash ^= LogonResult.GetHashCode();
    if (logonRoutineServer_ != null) hash ^= LogonRoutineServer.GetHashCode();
    if (passwordChangeResult_ != null) hash ^= PasswordChangeResult.GetHashCode();
    if (passwordChangeRoutineServer_ != null) hash ^= PasswordChangeRoutineServer.GetHashCode();
    if (restoreOrJoinSessionResult_ != null) hash ^= RestoreOrJoinSessionResult.GetHashCode();
    // Lists are hashed whether or not they are empty. An empty list hashes the same in any
    // message, so this keeps equal messages alike.
    hash ^= concurrentConnectionJoinResults_.GetHashCode();
    if (loggedOff_ != null) hash ^= LoggedOff.GetHashCode();
    hash ^= userMessages_.GetHashCode();
    hash ^= obtainDemoCredentialsResults_.GetHashCode();
    hash ^= userSessionStateResults_.GetHashCode();
    if (ping_ != null) hash ^= Ping.GetHashCode();
    if (pong_ != null) hash ^= Pong.GetHashCode();
    hash ^= setCollapsingLevelResults_.GetHashCode();
    hash ^= informationReports_.GetHashCode();
    hash ^= orderRequestRejects_.GetHashCode();
    hash ^= orderRequestAcks_.GetHashCode();
    hash ^= allocationReports_.GetHashCode();
    hash ^= tradeSubscriptionStatuses_.GetHashCode();
    hash ^= tradeSnapshotCompletions_.GetHashCode();
    hash ^= orderStatuses_.GetHashCode();
    hash ^= positionStatuses_.GetHashCode();
    hash ^= collateralStatuses_.GetHashCode();
    hash ^= accountSummaryStatuses_.GetHashCode();
    hash ^= exchangePositionStatuses_.GetHashCode();
    hash ^= exchangeBalanceStatuses_.GetHashCode();
    hash ^= goFlatStatuses_.GetHashCode();
    hash ^= marketDataSubscriptionStatuses_.GetHashCode();
    hash ^= realTimeMarketData_.GetHashCode();
    hash ^= timeAndSalesReports_.GetHashCode();
    hash ^= timeBarReports_.GetHashCode();
    hash ^= volumeProfileReports_.GetHashCode();
    hash ^= nonTimedBarReports_.GetHashCode();
    hash ^= ruleResults_.GetHashCode();
    hash ^= accountLogonResults_.GetHashCode();
    hash ^= accountPasswordChangeResults_.GetHashCode();
    hash ^= accountLogoffResults_.GetHashCode();
    hash ^= accountLogonRoutinesServer_.GetHashCode();
    hash ^= accountPasswordChangeRoutinesServer_.GetHashCode();
    hash ^= metadataAdminResults_.GetHashCode();
    hash ^= otcReports_.GetHashCode();
    hash ^= rfqReports_.GetHashCode();
    hash ^= rfqSubscriptionReports_.GetHashCode();
    hash ^= optionCalculationReports_.GetHashCode();
    hash ^= quareviaReports_.GetHashCode();
    // Extensions and unknown fields join the hash only when allocated, since either may still be
    // null.
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders the message as JSON text through the JsonFormatter's diagnostic mode. The
  /// DebuggerDisplay attribute on the class shows this string in the debugger.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes the message body with no outer length prefix. WriteRawMessage hands control to
  /// InternalWriteTo through IBufferMessage.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  /// <summary>
  /// Writes fields in ascending field-number order: repeated fields 1 to 33 first, then the session
  /// fields 100 to 112, then field 200, and finally extensions and unknown fields. Readers accept
  /// fields in any order, but this fixed order gives the same bytes for the same content. Absent
  /// singular fields and empty lists write nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each RepeatedField.WriteTo writes one tag, length and body per element with that list's
    // codec, and nothing when the list is empty.
    informationReports_.WriteTo(ref output, _repeated_informationReports_codec);
    orderRequestRejects_.WriteTo(ref output, _repeated_orderRequestRejects_codec);
    tradeSubscriptionStatuses_.WriteTo(ref output, _repeated_tradeSubscriptionStatuses_codec);
    tradeSnapshotCompletions_.WriteTo(ref output, _repeated_tradeSnapshotCompletions_codec);
    orderStatuses_.WriteTo(ref output, _repeated_orderStatuses_codec);
    positionStatuses_.WriteTo(ref output, _repeated_positionStatuses_codec);
    collateralStatuses_.WriteTo(ref output, _repeated_collateralStatuses_codec);
    marketDataSubscriptionStatuses_.WriteTo(ref output, _repeated_marketDataSubscriptionStatuses_codec);
    realTimeMarketData_.WriteTo(ref output, _repeated_realTimeMarketData_codec);
    timeAndSalesReports_.WriteTo(ref output, _repeated_timeAndSalesReports_codec);
    timeBarReports_.WriteTo(ref output, _repeated_timeBarReports_codec);
    volumeProfileReports_.WriteTo(ref output, _repeated_volumeProfileReports_codec);
    ruleResults_.WriteTo(ref output, _repeated_ruleResults_codec);
    accountLogonResults_.WriteTo(ref output, _repeated_accountLogonResults_codec);
    accountPasswordChangeResults_.WriteTo(ref output, _repeated_accountPasswordChangeResults_codec);
    accountLogoffResults_.WriteTo(ref output, _repeated_accountLogoffResults_codec);
    nonTimedBarReports_.WriteTo(ref output, _repeated_nonTimedBarReports_codec);
    metadataAdminResults_.WriteTo(ref output, _repeated_metadataAdminResults_codec);
    otcReports_.WriteTo(ref output, _repeated_otcReports_codec);
    rfqReports_.WriteTo(ref output, _repeated_rfqReports_codec);
    optionCalculationReports_.WriteTo(ref output, _repeated_optionCalculationReports_codec);
    accountSummaryStatuses_.WriteTo(ref output, _repeated_accountSummaryStatuses_codec);
    orderRequestAcks_.WriteTo(ref output, _repeated_orderRequestAcks_codec);
    accountLogonRoutinesServer_.WriteTo(ref output, _repeated_accountLogonRoutinesServer_codec);
    accountPasswordChangeRoutinesServer_.WriteTo(ref output, _repeated_accountPasswordChangeRoutinesServer_codec);
    exchangePositionStatuses_.WriteTo(ref output, _repeated_exchangePositionStatuses_codec);
    exchangeBalanceStatuses_.WriteTo(ref output, _repeated_exchangeBalanceStatuses_codec);
    goFlatStatuses_.WriteTo(ref output, _repeated_goFlatStatuses_codec);
    allocationReports_.WriteTo(ref output, _repeated_allocationReports_codec);
    quareviaReports_.WriteTo(ref output, _repeated_quareviaReports_codec);
    // Singular fields are written by hand, and the two raw bytes are the varint form of the tag.
    // For field 100, 802 = 6 × 128 + 34, so the low seven bits 34 get the continuation bit (34 +
    // 128 = 162) and the remaining 6 follows. WriteMessage then adds the length prefix and the
    // body.
    if (logonResult_ != null) {
      output.WriteRawTag(162, 6);
      output.WriteMessage(LogonResult);
    }
    if (restoreOrJoinSessionResult_ != null) {
      output.WriteRawTag(170, 6);
      output.WriteMessage(RestoreOrJoinSessionResult);
    }
    if (loggedOff_ != null) {
      output.WriteRawTag(178, 6);
      output.WriteMessage(LoggedOff);
    }
    if (passwordChangeResult_ != null) {
      output.WriteRawTag(186, 6);
      output.WriteMessage(PasswordChangeResult);
    }
    // Fields 104 to 106 are written here, between field 103 and field 107, to keep the numeric
    // order.
    userMessages_.WriteTo(ref output, _repeated_userMessages_codec);
    obtainDemoCredentialsResults_.WriteTo(ref output, _repeated_obtainDemoCredentialsResults_codec);
    userSessionStateResults_.WriteTo(ref output, _repeated_userSessionStateResults_codec);
    if (ping_ != null) {
      output.WriteRawTag(218, 6);
      output.WriteMessage(Ping);
    }
    if (pong_ != null) {
      output.WriteRawTag(226, 6);
      output.WriteMessage(Pong);
    }
    if (logonRoutineServer_ != null) {
      output.WriteRawTag(234, 6);
      output.WriteMessage(LogonRoutineServer);
    }
    if (passwordChangeRoutineServer_ != null) {
      output.WriteRawTag(242, 6);
      output.WriteMessage(PasswordChangeRoutineServer);
    }
    // Fields 111 and 112, and then 200, close the known fields.
    concurrentConnectionJoinResults_.WriteTo(ref output, _repeated_concurrentConnectionJoinResults_codec);
    setCollapsingLevelResults_.WriteTo(ref output, _repeated_setCollapsingLevelResults_codec);
    rfqSubscriptionReports_.WriteTo(ref output, _repeated_rfqSubscriptionReports_codec);
    // Extensions and then unknown fields come last. Bytes the parser did not recognise are emitted
    // again after the known fields, not at the positions where they were read.
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Returns the byte count InternalWriteTo will produce for the current content. A length-prefixed
  /// write of this message depends on it, so a field counted here with the wrong tag width, or not
  /// counted, gives a prefix that does not match the bytes. The sum does not depend on order, so
  /// this order can differ from the write order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (logonResult_ != null) {
      // The 2 is the tag width, since tags 802 to 882 lie between 128 and 16383 and take two
      // varint bytes. ComputeMessageSize adds the length prefix to the nested message's size, so a
      // 5-byte LogonResult costs 2 + 1 + 5 = 8 bytes.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LogonResult);
    }
    if (logonRoutineServer_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LogonRoutineServer);
    }
    if (passwordChangeResult_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PasswordChangeResult);
    }
    if (passwordChangeRoutineServer_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PasswordChangeRoutineServer);
    }
    if (restoreOrJoinSessionResult_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RestoreOrJoinSessionResult);
    }
    // Repeated sizes come from the codec, which counts the tag, length prefix and body of each
    // element. An empty list adds 0.
    size += concurrentConnectionJoinResults_.CalculateSize(_repeated_concurrentConnectionJoinResults_codec);
    if (loggedOff_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LoggedOff);
    }
    size += userMessages_.CalculateSize(_repeated_userMessages_codec);
    size += obtainDemoCredentialsResults_.CalculateSize(_repeated_obtainDemoCredentialsResults_codec);
    size += userSessionStateResults_.CalculateSize(_repeated_userSessionStateResults_codec);
    if (ping_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
    }
    if (pong_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pong);
    }
    size += setCollapsingLevelResults_.CalculateSize(_repeated_setCollapsingLevelResults_codec);
    // No tag-width constant appears for lists. The codec built with each tag knows that 10 takes
    // one byte and that 130 or 1602 takes two.
    size += informationReports_.CalculateSize(_repeated_informationReports_codec);
    size += orderRequestRejects_.CalculateSize(_repeated_orderRequestRejects_codec);
    size += orderRequestAcks_.CalculateSize(_repeated_orderRequestAcks_codec);
    size += allocationReports_.CalculateSize(_repeated_allocationReports_codec);
    size += tradeSubscriptionStatuses_.CalculateSize(_repeated_tradeSubscriptionStatuses_codec);
    size += tradeSnapshotCompletions_.CalculateSize(_repeated_tradeSnapshotCompletions_codec);
    size += orderStatuses_.CalculateSize(_repeated_orderStatuses_codec);
    size += positionStatuses_.CalculateSize(_repeated_positionStatuses_codec);
    size += collateralStatuses_.CalculateSize(_repeated_collateralStatuses_codec);
    size += accountSummaryStatuses_.CalculateSize(_repeated_accountSummaryStatuses_codec);
    size += exchangePositionStatuses_.CalculateSize(_repeated_exchangePositionStatuses_codec);
    size += exchangeBalanceStatuses_.CalculateSize(_repeated_exchangeBalanceStatuses_codec);
    size += goFlatStatuses_.CalculateSize(_repeated_goFlatStatuses_codec);
    size += marketDataSubscriptionStatuses_.CalculateSize(_repeated_marketDataSubscriptionStatuses_codec);
    size += realTimeMarketData_.CalculateSize(_repeated_realTimeMarketData_codec);
    size += timeAndSalesReports_.CalculateSize(_repeated_timeAndSalesReports_codec);
    size += timeBarReports_.CalculateSize(_repeated_timeBarReports_codec);
    size += volumeProfileReports_.CalculateSize(_repeated_volumeProfileReports_codec);
    size += nonTimedBarReports_.CalculateSize(_repeated_nonTimedBarReports_codec);
    size += ruleResults_.CalculateSize(_repeated_ruleResults_codec);
    size += accountLogonResults_.CalculateSize(_repeated_accountLogonResults_codec);
    size += accountPasswordChangeResults_.CalculateSize(_repeated_accountPasswordChangeResults_codec);
    size += accountLogoffResults_.CalculateSize(_repeated_accountLogoffResults_codec);
    size += accountLogonRoutinesServer_.CalculateSize(_repeated_accountLogonRoutinesServer_codec);
    size += accountPasswordChangeRoutinesServer_.CalculateSize(_repeated_accountPasswordChangeRoutinesServer_codec);
    size += metadataAdminResults_.CalculateSize(_repeated_metadataAdminResults_codec);
    size += otcReports_.CalculateSize(_repeated_otcReports_codec);
    size += rfqReports_.CalculateSize(_repeated_rfqReports_codec);
    size += rfqSubscriptionReports_.CalculateSize(_repeated_rfqSubscriptionReports_codec);
    size += optionCalculationReports_.CalculateSize(_repeated_optionCalculationReports_codec);
    size += quareviaReports_.CalculateSize(_repeated_quareviaReports_codec);
    // Extensions and unknown fields are counted under the same null checks that guard their writes
    // in InternalWriteTo.
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges another message into this one. Present singular fields are merged into ours, lists are
  /// appended, and the extension and unknown-field sets are combined. Merging the same source twice
  /// therefore duplicates its list entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ServerMsg other) {
    // A null source does nothing instead of throwing.
    if (other == null) {
      return;
    }
    // A singular field absent in the source leaves ours untouched. When ours is absent, an empty
    // instance is created first so that the nested MergeFrom has a target, and that nested merge
    // decides how the two combine.
    if (other.logonResult_ != null) {
      if (logonResult_ == null) {
        LogonResult = new global::UserSession2.LogonResult();
      }
      LogonResult.MergeFrom(other.LogonResult);
    }
    if (other.logonRoutineServer_ != null) {
      if (logonRoutineServer_ == null) {
        LogonRoutineServer = new global::UserSession2.LogonRoutineServer();
      }
      LogonRoutineServer.MergeFrom(other.LogonRoutineServer);
    }
    if (other.passwordChangeResult_ != null) {
      if (passwordChangeResult_ == null) {
        PasswordChangeResult = new global::UserSession2.PasswordChangeResult();
      }
      PasswordChangeResult.MergeFrom(other.PasswordChangeResult);
    }
    if (other.passwordChangeRoutineServer_ != null) {
      if (passwordChangeRoutineServer_ == null) {
        PasswordChangeRoutineServer = new global::UserSession2.PasswordChangeRoutineServer();
      }
      PasswordChangeRoutineServer.MergeFrom(other.PasswordChangeRoutineServer);
    }
    if (other.restoreOrJoinSessionResult_ != null) {
      if (restoreOrJoinSessionResult_ == null) {
        RestoreOrJoinSessionResult = new global::UserSession2.RestoreOrJoinSessionResult();
      }
      RestoreOrJoinSessionResult.MergeFrom(other.RestoreOrJoinSessionResult);
    }
    // Adding a whole list appends all of the source's entries after ours, so [a] merged with [b,
    // c] gives [a, b, c].
    concurrentConnectionJoinResults_.Add(other.concurrentConnectionJoinResults_);
    if (other.loggedOff_ != null) {
      if (loggedOff_ == null) {
        LoggedOff = new global::UserSession2.LoggedOff();
      }
      LoggedOff.MergeFrom(other.LoggedOff);
    }
    userMessages_.Add(other.userMessages_);
    obtainDemoCredentialsResults_.Add(other.obtainDemoCredentialsResults_);
    userSessionStateResults_.Add(other.userSessionStateResults_);
    if (other.ping_ != null) {
      if (ping_ == null) {
        Ping = new global::UserSession2.Ping();
      }
      Ping.MergeFrom(other.Ping);
    }
    if (other.pong_ != null) {
      if (pong_ == null) {
        Pong = new global::UserSession2.Pong();
      }
      Pong.MergeFrom(other.Pong);
    }
    setCollapsingLevelResults_.Add(other.setCollapsingLevelResults_);
    informationReports_.Add(other.informationReports_);
    orderRequestRejects_.Add(other.orderRequestRejects_);
    orderRequestAcks_.Add(other.orderRequestAcks_);
    allocationReports_.Add(other.allocationReports_);
    tradeSubscriptionStatuses_.Add(other.tradeSubscriptionStatuses_);
    tradeSnapshotCompletions_.Add(other.tradeSnapshotCompletions_);
    orderStatuses_.Add(other.orderStatuses_);
    positionStatuses_.Add(other.positionStatuses_);
    collateralStatuses_.Add(other.collateralStatuses_);
    accountSummaryStatuses_.Add(other.accountSummaryStatuses_);
    exchangePositionStatuses_.Add(other.exchangePositionStatuses_);
    exchangeBalanceStatuses_.Add(other.exchangeBalanceStatuses_);
    goFlatStatuses_.Add(other.goFlatStatuses_);
    marketDataSubscriptionStatuses_.Add(other.marketDataSubscriptionStatuses_);
    realTimeMarketData_.Add(other.realTimeMarketData_);
    timeAndSalesReports_.Add(other.timeAndSalesReports_);
    timeBarReports_.Add(other.timeBarReports_);
    volumeProfileReports_.Add(other.volumeProfileReports_);
    nonTimedBarReports_.Add(other.nonTimedBarReports_);
    ruleResults_.Add(other.ruleResults_);
    accountLogonResults_.Add(other.accountLogonResults_);
    accountPasswordChangeResults_.Add(other.accountPasswordChangeResults_);
    accountLogoffResults_.Add(other.accountLogoffResults_);
    accountLogonRoutinesServer_.Add(other.accountLogonRoutinesServer_);
    accountPasswordChangeRoutinesServer_.Add(other.accountPasswordChangeRoutinesServer_);
    metadataAdminResults_.Add(other.metadataAdminResults_);
    otcReports_.Add(other.otcReports_);
    rfqReports_.Add(other.rfqReports_);
    rfqSubscriptionReports_.Add(other.rfqSubscriptionReports_);
    optionCalculationReports_.Add(other.optionCalculationReports_);
    quareviaReports_.Add(other.quareviaReports_);
    // ExtensionSet.MergeFrom takes _extensions by ref so that it can allocate the set when this
    // message had none. UnknownFieldSet.MergeFrom returns the set to keep, which is why its result
    // is assigned back.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads fields from the stream into this message through InternalMergeFrom. Existing content is
  /// kept and combined with what is read, following the same rules as the typed MergeFrom.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  /// <summary>
  /// Reads one tag at a time until ReadTag returns 0, which marks the end of the input or of the
  /// current length limit. Each case consumes the field it names and leaves the stream at the next
  /// tag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 (tag & 7 == 4) marks the end of a group. Returning here ends this message when
      // it was read as a group, instead of treating the marker as a field.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        // Unrecognised tags go to the extension set first and are kept as unknown fields
        // otherwise. A known field number sent with a different wire type also lands here: field 1
        // sent as a varint has tag 8, not 10, so it is stored as an unknown field rather than
        // being added to informationReports_.
        default:
          if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            continue;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Case labels are whole tags, the field number times 8 plus wire type 2, so 10 is field 1.
        // AddEntriesFrom appends the element and any that directly follow with the same tag, so
        // entries spread through the stream end up in arrival order.
        case 10: {
          informationReports_.AddEntriesFrom(ref input, _repeated_informationReports_codec);
          break;
        }
        case 18: {
          orderRequestRejects_.AddEntriesFrom(ref input, _repeated_orderRequestRejects_codec);
          break;
        }
        case 26: {
          tradeSubscriptionStatuses_.AddEntriesFrom(ref input, _repeated_tradeSubscriptionStatuses_codec);
          break;
        }
        case 34: {
          tradeSnapshotCompletions_.AddEntriesFrom(ref input, _repeated_tradeSnapshotCompletions_codec);
          break;
        }
        case 42: {
          orderStatuses_.AddEntriesFrom(ref input, _repeated_orderStatuses_codec);
          break;
        }
        case 50: {
          positionStatuses_.AddEntriesFrom(ref input, _repeated_positionStatuses_codec);
          break;
        }
        case 58: {
          collateralStatuses_.AddEntriesFrom(ref input, _repeated_collateralStatuses_codec);
          break;
        }
        case 66: {
          marketDataSubscriptionStatuses_.AddEntriesFrom(ref input, _repeated_marketDataSubscriptionStatuses_codec);
          break;
        }
        case 74: {
          realTimeMarketData_.AddEntriesFrom(ref input, _repeated_realTimeMarketData_codec);
          break;
        }
        case 98: {
          timeAndSalesReports_.AddEntriesFrom(ref input, _repeated_timeAndSalesReports_codec);
          break;
        }
        case 106: {
          timeBarReports_.AddEntriesFrom(ref input, _repeated_timeBarReports_codec);
          break;
        }
        case 114: {
          volumeProfileReports_.AddEntriesFrom(ref input, _repeated_volumeProfileReports_codec);
          break;
        }
        case 122: {
          ruleResults_.AddEntriesFrom(ref input, _repeated_ruleResults_codec);
          break;
        }
        case 130: {
          accountLogonResults_.AddEntriesFrom(ref input, _repeated_accountLogonResults_codec);
          break;
        }
        case 138: {
          accountPasswordChangeResults_.AddEntriesFrom(ref input, _repeated_accountPasswordChangeResults_codec);
          break;
        }
        case 146: {
          accountLogoffResults_.AddEntriesFrom(ref input, _repeated_accountLogoffResults_codec);
          break;
        }
        case 154: {
          nonTimedBarReports_.AddEntriesFrom(ref input, _repeated_nonTimedBarReports_codec);
          break;
        }
        // Here 162 is the whole tag of field 20 (20 × 8 + 2). ReadTag decodes the full varint, so
        // the bytes 162, 6 written for field 100 arrive as 802 and never match this case.
        case 162: {
          metadataAdminResults_.AddEntriesFrom(ref input, _repeated_metadataAdminResults_codec);
          break;
        }
        case 170: {
          otcReports_.AddEntriesFrom(ref input, _repeated_otcReports_codec);
          break;
        }
        case 178: {
          rfqReports_.AddEntriesFrom(ref input, _repeated_rfqReports_codec);
          break;
        }
        case 186: {
          optionCalculationReports_.AddEntriesFrom(ref input, _repeated_optionCalculationReports_codec);
          break;
        }
        case 194: {
          accountSummaryStatuses_.AddEntriesFrom(ref input, _repeated_accountSummaryStatuses_codec);
          break;
        }
        case 202: {
          orderRequestAcks_.AddEntriesFrom(ref input, _repeated_orderRequestAcks_codec);
          break;
        }
        case 210: {
          accountLogonRoutinesServer_.AddEntriesFrom(ref input, _repeated_accountLogonRoutinesServer_codec);
          break;
        }
        case 218: {
          accountPasswordChangeRoutinesServer_.AddEntriesFrom(ref input, _repeated_accountPasswordChangeRoutinesServer_codec);
          break;
        }
        case 226: {
          exchangePositionStatuses_.AddEntriesFrom(ref input, _repeated_exchangePositionStatuses_codec);
          break;
        }
        case 234: {
          exchangeBalanceStatuses_.AddEntriesFrom(ref input, _repeated_exchangeBalanceStatuses_codec);
          break;
        }
        case 242: {
          goFlatStatuses_.AddEntriesFrom(ref input, _repeated_goFlatStatuses_codec);
          break;
        }
        case 258: {
          allocationReports_.AddEntriesFrom(ref input, _repeated_allocationReports_codec);
          break;
        }
        case 266: {
          quareviaReports_.AddEntriesFrom(ref input, _repeated_quareviaReports_codec);
          break;
        }
        // If the field is already present, ReadMessage merges the new record into the existing
        // instance, so two LogonResult records in one stream combine and the second does not
        // replace the first.
        case 802: {
          if (logonResult_ == null) {
            LogonResult = new global::UserSession2.LogonResult();
          }
          input.ReadMessage(LogonResult);
          break;
        }
        case 810: {
          if (restoreOrJoinSessionResult_ == null) {
            RestoreOrJoinSessionResult = new global::UserSession2.RestoreOrJoinSessionResult();
          }
          input.ReadMessage(RestoreOrJoinSessionResult);
          break;
        }
        case 818: {
          if (loggedOff_ == null) {
            LoggedOff = new global::UserSession2.LoggedOff();
          }
          input.ReadMessage(LoggedOff);
          break;
        }
        case 826: {
          if (passwordChangeResult_ == null) {
            PasswordChangeResult = new global::UserSession2.PasswordChangeResult();
          }
          input.ReadMessage(PasswordChangeResult);
          break;
        }
        case 834: {
          userMessages_.AddEntriesFrom(ref input, _repeated_userMessages_codec);
          break;
        }
        case 842: {
          obtainDemoCredentialsResults_.AddEntriesFrom(ref input, _repeated_obtainDemoCredentialsResults_codec);
          break;
        }
        case 850: {
          userSessionStateResults_.AddEntriesFrom(ref input, _repeated_userSessionStateResults_codec);
          break;
        }
        case 858: {
          if (ping_ == null) {
            Ping = new global::UserSession2.Ping();
          }
          input.ReadMessage(Ping);
          break;
        }
        case 866: {
          if (pong_ == null) {
            Pong = new global::UserSession2.Pong();
          }
          input.ReadMessage(Pong);
          break;
        }
        case 874: {
          if (logonRoutineServer_ == null) {
            LogonRoutineServer = new global::UserSession2.LogonRoutineServer();
          }
          input.ReadMessage(LogonRoutineServer);
          break;
        }
        case 882: {
          if (passwordChangeRoutineServer_ == null) {
            PasswordChangeRoutineServer = new global::UserSession2.PasswordChangeRoutineServer();
          }
          input.ReadMessage(PasswordChangeRoutineServer);
          break;
        }
        case 890: {
          concurrentConnectionJoinResults_.AddEntriesFrom(ref input, _repeated_concurrentConnectionJoinResults_codec);
          break;
        }
        case 898: {
          setCollapsingLevelResults_.AddEntriesFrom(ref input, _repeated_setCollapsingLevelResults_codec);
          break;
        }
        // 1602 is field 200 (200 × 8 + 2), the only field above 112.
        case 1602: {
          rfqSubscriptionReports_.AddEntriesFrom(ref input, _repeated_rfqSubscriptionReports_codec);
          break;
        }
      }
    }
  }

  /// <summary>
  /// Returns the value stored for a singular extension. _extensions is passed by ref so the
  /// ExtensionSet helper can work with a set that is still null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TValue GetExtension<TValue>(pb::Extension<ServerMsg, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }

  /// <summary>
  /// Repeated-extension counterpart of the accessor above, reading through ExtensionSet.Get.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<ServerMsg, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }

  /// <summary>
  /// Returns the extension's list through GetOrInitialize, allocating _extensions on first use, so
  /// callers can add elements to the result.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<ServerMsg, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }

  /// <summary>
  /// Stores a value for a singular extension and allocates _extensions through the ref parameter on
  /// first use. From then on the set is included in Equals, GetHashCode, CalculateSize and
  /// InternalWriteTo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void SetExtension<TValue>(pb::Extension<ServerMsg, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }

  /// <summary>
  /// Reports whether a singular extension currently holds a value, asking ExtensionSet.Has about
  /// the current set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasExtension<TValue>(pb::Extension<ServerMsg, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }

  /// <summary>
  /// Removes a singular extension's value from the set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearExtension<TValue>(pb::Extension<ServerMsg, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

  /// <summary>
  /// Removes a repeated extension's list from the set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearExtension<TValue>(pb::RepeatedExtension<ServerMsg, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

}

#endregion Designer generated code

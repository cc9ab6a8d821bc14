/*
 * Defines the client-to-server envelope message: one instance carries eleven optional session
 * messages, such as logon, logoff and ping, plus twenty-one lists of requests and subscriptions,
 * extensions and unrecognized fields. WriteTo leads to InternalWriteTo, which emits fields by
 * ascending field number, and CalculateSize must report exactly the bytes it writes. Parsing leads
 * to InternalMergeFrom, which dispatches on each decoded tag, appending to lists and merging into
 * singular messages, so reading into a filled instance accumulates. The copy constructor, Equals,
 * GetHashCode, the size, write, merge and parse paths each walk every field and must change
 * together.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace WebAPI2 {

  #region Messages
  /// <summary>
  /// Shows instances in the debugger through ToString, i.e. their JSON text, with nq dropping the
  /// surrounding quotes. The interfaces let library readers and writers call InternalWriteTo and
  /// InternalMergeFrom directly and add the typed extension accessors near the end of the class.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ClientMsg : pb::IExtendableMessage<ClientMsg>, pb::IMessage<ClientMsg>
      , pb::IDeepCloneable<ClientMsg>, pb::IBufferMessage
  {
    /// <summary>
    /// Shared by all callers; its factory makes a new empty ClientMsg for every parse, so parsed
    /// results share no state with one another.
    /// </summary>
    private static readonly pb::MessageParser<ClientMsg> _parser = new pb::MessageParser<ClientMsg>(() => new ClientMsg());
    /// <summary>
    /// Collects fields whose tags match neither a declared field nor a registered extension, so
    /// they are written back out unchanged; stays null until the first such field is read or merged
    /// in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null until an extension is set, merged, cloned or parsed in; the ExtensionSet helpers take
    /// it by ref so they can create or replace it.
    /// </summary>
    private pb::ExtensionSet<ClientMsg> _extensions;
    private pb::ExtensionSet<ClientMsg> _Extensions { get { return _extensions; } }
    /// <summary>
    /// Decoding entry point, e.g. ClientMsg.Parser.ParseFrom(bytes), which creates an instance and
    /// fills it through InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ClientMsg> Parser { get { return _parser; } }

    /// <summary>
    /// Binds this class to the first message type of the Webapi2Reflection descriptor;
    /// reflection-driven code such as the JSON formatter behind ToString reads field names from it,
    /// so the index has to match that descriptor's message order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::WebAPI2.Webapi2Reflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit IMessage member so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves all eleven singular messages null, meaning absent; the twenty-one lists already
    /// exist, empty, through their field initializers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientMsg() {
    }

    /// <summary>
    /// Backs Clone with a deep copy: each present sub-message is cloned rather than shared, absent
    /// ones stay null, and lists, unknown fields and extensions go through their own clone helpers,
    /// so editing the copy leaves the original untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientMsg(ClientMsg other) : this() {
      // Checks for null first because an absent field must stay absent in the copy and calling
      // Clone on null would throw.
      logon_ = other.logon_ != null ? other.logon_.Clone() : null;
      logonRoutineClient_ = other.logonRoutineClient_ != null ? other.logonRoutineClient_.Clone() : null;
      passwordChange_ = other.passwordChange_ != null ? other.passwordChange_.Clone() : null;
      passwordChangeRoutineClient_ = other.passwordChangeRoutineClient_ != null ? other.passwordChangeRoutineClient_.Clone() : null;
      restoreOrJoinSession_ = other.restoreOrJoinSession_ != null ? other.restoreOrJoinSession_.Clone() : null;
      logoff_ = other.logoff_ != null ? other.logoff_.Clone() : null;
      obtainDemoCredentials_ = other.obtainDemoCredentials_ != null ? other.obtainDemoCredentials_.Clone() : null;
      userSessionStateRequest_ = other.userSessionStateRequest_ != null ? other.userSessionStateRequest_.Clone() : null;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      pong_ = other.pong_ != null ? other.pong_.Clone() : null;
      setCollapsingLevelRequest_ = other.setCollapsingLevelRequest_ != null ? other.setCollapsingLevelRequest_.Clone() : null;
      // No null check for lists: they are readonly and initialized at declaration. Assigning a
      // readonly field is allowed here because this is a constructor; the clone replaces the empty
      // list the initializer made.
      informationRequests_ = other.informationRequests_.Clone();
      tradeSubscriptions_ = other.tradeSubscriptions_.Clone();
      orderRequests_ = other.orderRequests_.Clone();
      allocationRequests_ = other.allocationRequests_.Clone();
      marketDataSubscriptions_ = other.marketDataSubscriptions_.Clone();
      timeAndSalesRequests_ = other.timeAndSalesRequests_.Clone();
      timeBarRequests_ = other.timeBarRequests_.Clone();
      volumeProfileRequests_ = other.volumeProfileRequests_.Clone();
      nonTimedBarRequests_ = other.nonTimedBarRequests_.Clone();
      ruleRequests_ = other.ruleRequests_.Clone();
      accountLogonRequests_ = other.accountLogonRequests_.Clone();
      accountPasswordChangeRequests_ = other.accountPasswordChangeRequests_.Clone();
      accountLogoffRequests_ = other.accountLogoffRequests_.Clone();
      accountLogonRoutinesClient_ = other.accountLogonRoutinesClient_.Clone();
      accountPasswordChangeRoutinesClient_ = other.accountPasswordChangeRoutinesClient_.Clone();
      metadataAdminRequests_ = other.metadataAdminRequests_.Clone();
      otcRequests_ = other.otcRequests_.Clone();
      rfqRequests_ = other.rfqRequests_.Clone();
      rfqSubscriptionRequests_ = other.rfqSubscriptionRequests_.Clone();
      optionCalculationRequests_ = other.optionCalculationRequests_.Clone();
      quareviaRequests_ = other.quareviaRequests_.Clone();
      // The static Clone helpers accept null and give null back, so a source without unknown
      // fields or extensions yields a copy without them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClientMsg Clone() {
      // Same result as the copy constructor, exposed through IDeepCloneable.
      return new ClientMsg(this);
    }

    /// <summary>
    /// Backing list for field 1; readonly, so the InformationRequests property hands out this live
    /// list and callers add to or clear it instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::WebAPI2.InformationRequest> informationRequests_ = new pbc::RepeatedField<global::WebAPI2.InformationRequest>();
    /// <summary>Field number for the "logon" field.</summary>
    public const int LogonFieldNumber = 100;
    /// <summary>
    /// Field 100 is a length-delimited sub-message, so its wire tag is 100 × 8 + 2 = 802:
    /// InternalMergeFrom matches case 802 and InternalWriteTo emits it as the two varint bytes 162,
    /// 6.
    /// </summary>
    private global::UserSession2.Logon logon_;
    /// <summary>
    ///* A request to logon a user.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.Logon Logon {
      get { return logon_; }
      // There is no has-flag: assigning null clears the field, and every write, size, equality,
      // hash and merge path tests the backing field for null.
      set {
        logon_ = value;
      }
    }

    /// <summary>Field number for the "logon_routine_client" field.</summary>
    public const int LogonRoutineClientFieldNumber = 109;
    /// <summary>
    /// Field 109, wire tag 109 × 8 + 2 = 874, matched as case 874 and written as bytes 234, 6,
    /// since 874 &amp; 127 = 106 and 106 + 128 = 234.
    /// </summary>
    private global::UserSession2.LogonRoutineClient logonRoutineClient_;
    /// <summary>
    ///* A request carrying the result of client-side logon authentication.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.LogonRoutineClient LogonRoutineClient {
      get { return logonRoutineClient_; }
      set {
        // Stores the caller's instance by reference, so later changes the caller makes to that
        // object are visible through this message.
        logonRoutineClient_ = value;
      }
    }

    /// <summary>Field number for the "password_change" field.</summary>
    public const int PasswordChangeFieldNumber = 103;
    /// <summary>
    /// Field 103, tag 826, written as 186, 6 (826 − 768 = 58, plus the 128 continuation bit). Its
    /// number differs from its declaration position, which is why the write path places it after
    /// Logoff.
    /// </summary>
    private global::UserSession2.PasswordChange passwordChange_;
    /// <summary>
    ///* A request to change the logon password.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.PasswordChange PasswordChange {
      get { return passwordChange_; }
      set {
        passwordChange_ = value;
      }
    }

    /// <summary>Field number for the "password_change_routine_client" field.</summary>
    public const int PasswordChangeRoutineClientFieldNumber = 110;
    /// <summary>
    /// Field 110, tag 882, written as 242, 6 right after LogonRoutineClient (109).
    /// </summary>
    private global::UserSession2.PasswordChangeRoutineClient passwordChangeRoutineClient_;
    /// <summary>
    ///* A request carrying the result of client-side password change authentication.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.PasswordChangeRoutineClient PasswordChangeRoutineClient {
      get { return passwordChangeRoutineClient_; }
      set {
        passwordChangeRoutineClient_ = value;
      }
    }

    /// <summary>Field number for the "restore_or_join_session" field.</summary>
    public const int RestoreOrJoinSessionFieldNumber = 101;
    /// <summary>
    /// Field 101, tag 810, written as 170, 6 directly after Logon because 101 is the next number.
    /// </summary>
    private global::UserSession2.RestoreOrJoinSession restoreOrJoinSession_;
    /// <summary>
    ///* A request to restore or join an existing user session.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.RestoreOrJoinSession RestoreOrJoinSession {
      get { return restoreOrJoinSession_; }
      set {
        restoreOrJoinSession_ = value;
      }
    }

    /// <summary>Field number for the "logoff" field.</summary>
    public const int LogoffFieldNumber = 102;
    /// <summary>
    /// Field 102, tag 818, written as 178, 6. That 178 is the first byte of a two-byte tag and is
    /// unrelated to case 178 in the parser, which is the whole tag of field 22.
    /// </summary>
    private global::UserSession2.Logoff logoff_;
    /// <summary>
    ///* A request to logoff the user. 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.Logoff Logoff {
      get { return logoff_; }
      set {
        logoff_ = value;
      }
    }

    /// <summary>Field number for the "obtain_demo_credentials" field.</summary>
    public const int ObtainDemoCredentialsFieldNumber = 104;
    /// <summary>
    /// Field 104, tag 834, written as 194, 6.
    /// </summary>
    private global::UserSession2.ObtainDemoCredentials obtainDemoCredentials_;
    /// <summary>
    ///* A request to obtain demo credentials.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.ObtainDemoCredentials ObtainDemoCredentials {
      get { return obtainDemoCredentials_; }
      set {
        obtainDemoCredentials_ = value;
      }
    }

    /// <summary>Field number for the "user_session_state_request" field.</summary>
    public const int UserSessionStateRequestFieldNumber = 105;
    /// <summary>
    /// Field 105, tag 842, written as 202, 6, just before Ping.
    /// </summary>
    private global::UserSession2.UserSessionStateRequest userSessionStateRequest_;
    /// <summary>
    ///* A request to get the user session state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.UserSessionStateRequest UserSessionStateRequest {
      get { return userSessionStateRequest_; }
      set {
        userSessionStateRequest_ = value;
      }
    }

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 107;
    /// <summary>
    /// Field 107, tag 858, written as 218, 6.
    /// </summary>
    private global::UserSession2.Ping ping_;
    /// <summary>
    ///* A simple ping request.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.Ping Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    /// <summary>Field number for the "pong" field.</summary>
    public const int PongFieldNumber = 108;
    /// <summary>
    /// Field 108, tag 866, written as 226, 6, immediately after Ping (107).
    /// </summary>
    private global::UserSession2.Pong pong_;
    /// <summary>
    ///* A response to a 'Ping' message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.Pong Pong {
      get { return pong_; }
      set {
        pong_ = value;
      }
    }

    /// <summary>Field number for the "set_collapsing_level_request" field.</summary>
    public const int SetCollapsingLevelRequestFieldNumber = 111;
    /// <summary>
    /// Field 111 is the highest singular field; tag 890 is written as 250, 6 and is the last
    /// singular message before the field-200 list.
    /// </summary>
    private global::UserSession2.SetCollapsingLevelRequest setCollapsingLevelRequest_;
    /// <summary>
    ///* A request to set the collapsing level.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::UserSession2.SetCollapsingLevelRequest SetCollapsingLevelRequest {
      get { return setCollapsingLevelRequest_; }
      set {
        setCollapsingLevelRequest_ = value;
      }
    }

    /// <summary>Field number for the "information_requests" field.</summary>
    public const int InformationRequestsFieldNumber = 1;
    /// <summary>
    /// Each element is preceded by tag 10 = field 1 × 8 + wire type 2 (length-delimited); the codec
    /// writes that tag, sizes elements with it and reads them with InformationRequest.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::WebAPI2.InformationRequest> _repeated_informationRequests_codec
        = pb::FieldCodec.ForMessage(10, global::WebAPI2.InformationRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::WebAPI2.InformationRequest> InformationRequests {
      // Get-only: the list object is fixed for the life of the message, so callers mutate it in
      // place; it is never null, even when nothing was sent.
      get { return informationRequests_; }
    }

    private readonly pbc::RepeatedField<global::TradeRouting2.TradeSubscription> tradeSubscriptions_ = new pbc::RepeatedField<global::TradeRouting2.TradeSubscription>();
    /// <summary>Field number for the "trade_subscriptions" field.</summary>
    public const int TradeSubscriptionsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = 2 × 8 + 2, one byte per element on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::TradeRouting2.TradeSubscription> _repeated_tradeSubscriptions_codec
        = pb::FieldCodec.ForMessage(18, global::TradeRouting2.TradeSubscription.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::TradeRouting2.TradeSubscription> TradeSubscriptions {
      get { return tradeSubscriptions_; }
    }

    private readonly pbc::RepeatedField<global::Order2.OrderRequest> orderRequests_ = new pbc::RepeatedField<global::Order2.OrderRequest>();
    /// <summary>Field number for the "order_requests" field.</summary>
    public const int OrderRequestsFieldNumber = 3;
    /// <summary>
    /// Tag 26 = 3 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Order2.OrderRequest> _repeated_orderRequests_codec
        = pb::FieldCodec.ForMessage(26, global::Order2.OrderRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Order2.OrderRequest> OrderRequests {
      get { return orderRequests_; }
    }

    private readonly pbc::RepeatedField<global::Order2.AllocationRequest> allocationRequests_ = new pbc::RepeatedField<global::Order2.AllocationRequest>();
    /// <summary>Field number for the "allocation_requests" field.</summary>
    public const int AllocationRequestsFieldNumber = 22;
    /// <summary>
    /// Tag 178 = 22 × 8 + 2; because it exceeds 127 it takes two bytes per element (178, 1), which
    /// the codec counts in CalculateSize.
    /// </summary>
    private static readonly pb::FieldCodec<global::Order2.AllocationRequest> _repeated_allocationRequests_codec
        = pb::FieldCodec.ForMessage(178, global::Order2.AllocationRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Order2.AllocationRequest> AllocationRequests {
      get { return allocationRequests_; }
    }

    private readonly pbc::RepeatedField<global::MarketData2.MarketDataSubscription> marketDataSubscriptions_ = new pbc::RepeatedField<global::MarketData2.MarketDataSubscription>();
    /// <summary>Field number for the "market_data_subscriptions" field.</summary>
    public const int MarketDataSubscriptionsFieldNumber = 4;
    /// <summary>
    /// Tag 34 = 4 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::MarketData2.MarketDataSubscription> _repeated_marketDataSubscriptions_codec
        = pb::FieldCodec.ForMessage(34, global::MarketData2.MarketDataSubscription.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MarketData2.MarketDataSubscription> MarketDataSubscriptions {
      get { return marketDataSubscriptions_; }
    }

    private readonly pbc::RepeatedField<global::Historical2.TimeAndSalesRequest> timeAndSalesRequests_ = new pbc::RepeatedField<global::Historical2.TimeAndSalesRequest>();
    /// <summary>Field number for the "time_and_sales_requests" field.</summary>
    public const int TimeAndSalesRequestsFieldNumber = 7;
    /// <summary>
    /// Tag 58 = 7 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Historical2.TimeAndSalesRequest> _repeated_timeAndSalesRequests_codec
        = pb::FieldCodec.ForMessage(58, global::Historical2.TimeAndSalesRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Historical2.TimeAndSalesRequest> TimeAndSalesRequests {
      get { return timeAndSalesRequests_; }
    }

    private readonly pbc::RepeatedField<global::Historical2.TimeBarRequest> timeBarRequests_ = new pbc::RepeatedField<global::Historical2.TimeBarRequest>();
    /// <summary>Field number for the "time_bar_requests" field.</summary>
    public const int TimeBarRequestsFieldNumber = 8;
    /// <summary>
    /// Tag 66 = 8 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Historical2.TimeBarRequest> _repeated_timeBarRequests_codec
        = pb::FieldCodec.ForMessage(66, global::Historical2.TimeBarRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Historical2.TimeBarRequest> TimeBarRequests {
      get { return timeBarRequests_; }
    }

    private readonly pbc::RepeatedField<global::Historical2.VolumeProfileRequest> volumeProfileRequests_ = new pbc::RepeatedField<global::Historical2.VolumeProfileRequest>();
    /// <summary>Field number for the "volume_profile_requests" field.</summary>
    public const int VolumeProfileRequestsFieldNumber = 9;
    /// <summary>
    /// Tag 74 = 9 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Historical2.VolumeProfileRequest> _repeated_volumeProfileRequests_codec
        = pb::FieldCodec.ForMessage(74, global::Historical2.VolumeProfileRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Historical2.VolumeProfileRequest> VolumeProfileRequests {
      get { return volumeProfileRequests_; }
    }

    private readonly pbc::RepeatedField<global::Historical2.NonTimedBarRequest> nonTimedBarRequests_ = new pbc::RepeatedField<global::Historical2.NonTimedBarRequest>();
    /// <summary>Field number for the "non_timed_bar_requests" field.</summary>
    public const int NonTimedBarRequestsFieldNumber = 14;
    /// <summary>
    /// Tag 114 = 14 × 8 + 2, still a single byte since it is below 128.
    /// </summary>
    private static readonly pb::FieldCodec<global::Historical2.NonTimedBarRequest> _repeated_nonTimedBarRequests_codec
        = pb::FieldCodec.ForMessage(114, global::Historical2.NonTimedBarRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Historical2.NonTimedBarRequest> NonTimedBarRequests {
      get { return nonTimedBarRequests_; }
    }

    private readonly pbc::RepeatedField<global::Rules1.RuleRequest> ruleRequests_ = new pbc::RepeatedField<global::Rules1.RuleRequest>();
    /// <summary>Field number for the "rule_requests" field.</summary>
    public const int RuleRequestsFieldNumber = 10;
    /// <summary>
    /// Tag 82 = 10 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Rules1.RuleRequest> _repeated_ruleRequests_codec
        = pb::FieldCodec.ForMessage(82, global::Rules1.RuleRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Rules1.RuleRequest> RuleRequests {
      get { return ruleRequests_; }
    }

    private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogon> accountLogonRequests_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogon>();
    /// <summary>Field number for the "account_logon_requests" field.</summary>
    public const int AccountLogonRequestsFieldNumber = 11;
    /// <summary>
    /// Tag 90 = 11 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogon> _repeated_accountLogonRequests_codec
        = pb::FieldCodec.ForMessage(90, global::AccountAuthorization2.AccountLogon.Parser);
    /// <summary>
    /// Obsolete only as an API: the list is still cloned, compared, hashed, sized, written, merged
    /// and parsed like every other list, so messages using field 11 still round-trip.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Obsolete]
    public pbc::RepeatedField<global::AccountAuthorization2.AccountLogon> AccountLogonRequests {
      get { return accountLogonRequests_; }
    }

    private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChange> accountPasswordChangeRequests_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChange>();
    /// <summary>Field number for the "account_password_change_requests" field.</summary>
    public const int AccountPasswordChangeRequestsFieldNumber = 12;
    /// <summary>
    /// Tag 98 = 12 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountPasswordChange> _repeated_accountPasswordChangeRequests_codec
        = pb::FieldCodec.ForMessage(98, global::AccountAuthorization2.AccountPasswordChange.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChange> AccountPasswordChangeRequests {
      get { return accountPasswordChangeRequests_; }
    }

    private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogoff> accountLogoffRequests_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogoff>();
    /// <summary>Field number for the "account_logoff_requests" field.</summary>
    public const int AccountLogoffRequestsFieldNumber = 13;
    /// <summary>
    /// Tag 106 = 13 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogoff> _repeated_accountLogoffRequests_codec
        = pb::FieldCodec.ForMessage(106, global::AccountAuthorization2.AccountLogoff.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AccountAuthorization2.AccountLogoff> AccountLogoffRequests {
      get { return accountLogoffRequests_; }
    }

    private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineClient> accountLogonRoutinesClient_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineClient>();
    /// <summary>Field number for the "account_logon_routines_client" field.</summary>
    public const int AccountLogonRoutinesClientFieldNumber = 19;
    /// <summary>
    /// Tag 154 = 19 × 8 + 2, two bytes on the wire (154, 1).
    /// </summary>
    private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountLogonRoutineClient> _repeated_accountLogonRoutinesClient_codec
        = pb::FieldCodec.ForMessage(154, global::AccountAuthorization2.AccountLogonRoutineClient.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AccountAuthorization2.AccountLogonRoutineClient> AccountLogonRoutinesClient {
      get { return accountLogonRoutinesClient_; }
    }

    private readonly pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineClient> accountPasswordChangeRoutinesClient_ = new pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineClient>();
    /// <summary>Field number for the "account_password_change_routines_client" field.</summary>
    public const int AccountPasswordChangeRoutinesClientFieldNumber = 20;
    /// <summary>
    /// Tag 162 = 20 × 8 + 2, written as 162, 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::AccountAuthorization2.AccountPasswordChangeRoutineClient> _repeated_accountPasswordChangeRoutinesClient_codec
        = pb::FieldCodec.ForMessage(162, global::AccountAuthorization2.AccountPasswordChangeRoutineClient.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::AccountAuthorization2.AccountPasswordChangeRoutineClient> AccountPasswordChangeRoutinesClient {
      get { return accountPasswordChangeRoutinesClient_; }
    }

    private readonly pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminRequest> metadataAdminRequests_ = new pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminRequest>();
    /// <summary>Field number for the "metadata_admin_requests" field.</summary>
    public const int MetadataAdminRequestsFieldNumber = 15;
    /// <summary>
    /// Tag 122 = 15 × 8 + 2, the largest single-byte tag among the lists.
    /// </summary>
    private static readonly pb::FieldCodec<global::MetadataAdmin2.MetadataAdminRequest> _repeated_metadataAdminRequests_codec
        = pb::FieldCodec.ForMessage(122, global::MetadataAdmin2.MetadataAdminRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MetadataAdmin2.MetadataAdminRequest> MetadataAdminRequests {
      get { return metadataAdminRequests_; }
    }

    private readonly pbc::RepeatedField<global::Otc1.OtcRequest> otcRequests_ = new pbc::RepeatedField<global::Otc1.OtcRequest>();
    /// <summary>Field number for the "otc_requests" field.</summary>
    public const int OtcRequestsFieldNumber = 16;
    /// <summary>
    /// Tag 130 = 16 × 8 + 2, written as 130, 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::Otc1.OtcRequest> _repeated_otcRequests_codec
        = pb::FieldCodec.ForMessage(130, global::Otc1.OtcRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Otc1.OtcRequest> OtcRequests {
      get { return otcRequests_; }
    }

    private readonly pbc::RepeatedField<global::MarketData2.RFQRequest> rfqRequests_ = new pbc::RepeatedField<global::MarketData2.RFQRequest>();
    /// <summary>Field number for the "rfq_requests" field.</summary>
    public const int RfqRequestsFieldNumber = 17;
    /// <summary>
    /// Tag 138 = 17 × 8 + 2, written as 138, 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::MarketData2.RFQRequest> _repeated_rfqRequests_codec
        = pb::FieldCodec.ForMessage(138, global::MarketData2.RFQRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MarketData2.RFQRequest> RfqRequests {
      get { return rfqRequests_; }
    }

    private readonly pbc::RepeatedField<global::MarketData2.RFQSubscriptionRequest> rfqSubscriptionRequests_ = new pbc::RepeatedField<global::MarketData2.RFQSubscriptionRequest>();
    /// <summary>Field number for the "rfq_subscription_requests" field.</summary>
    public const int RfqSubscriptionRequestsFieldNumber = 200;
    /// <summary>
    /// Tag 1602 = 200 × 8 + 2, written as 194, 12 (1602 &amp; 127 = 66, plus 128 gives 194; 1602
    /// &gt;&gt; 7 = 12); still two bytes since it is below 16384.
    /// </summary>
    private static readonly pb::FieldCodec<global::MarketData2.RFQSubscriptionRequest> _repeated_rfqSubscriptionRequests_codec
        = pb::FieldCodec.ForMessage(1602, global::MarketData2.RFQSubscriptionRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MarketData2.RFQSubscriptionRequest> RfqSubscriptionRequests {
      get { return rfqSubscriptionRequests_; }
    }

    private readonly pbc::RepeatedField<global::MarketData2.OptionCalculationRequest> optionCalculationRequests_ = new pbc::RepeatedField<global::MarketData2.OptionCalculationRequest>();
    /// <summary>Field number for the "option_calculation_requests" field.</summary>
    public const int OptionCalculationRequestsFieldNumber = 18;
    /// <summary>
    /// Tag 146 = 18 × 8 + 2, written as 146, 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::MarketData2.OptionCalculationRequest> _repeated_optionCalculationRequests_codec
        = pb::FieldCodec.ForMessage(146, global::MarketData2.OptionCalculationRequest.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::MarketData2.OptionCalculationRequest> OptionCalculationRequests {
      get { return optionCalculationRequests_; }
    }

    private readonly pbc::RepeatedField<global::QuareviaApi.Request> quareviaRequests_ = new pbc::RepeatedField<global::QuareviaApi.Request>();
    /// <summary>Field number for the "quarevia_requests" field.</summary>
    public const int QuareviaRequestsFieldNumber = 23;
    /// <summary>
    /// Tag 186 = 23 × 8 + 2, written as 186, 1; this list is written last among fields 1 to 23.
    /// </summary>
    private static readonly pb::FieldCodec<global::QuareviaApi.Request> _repeated_quareviaRequests_codec
        = pb::FieldCodec.ForMessage(186, global::QuareviaApi.Request.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::QuareviaApi.Request> QuareviaRequests {
      // Like every list property, returns the live list that Equals, MergeFrom and the write path
      // read directly through the backing field.
      get { return quareviaRequests_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns any non-ClientMsg, including null, into null, which the typed overload
      // reports as unequal.
      return Equals(other as ClientMsg);
    }

    /// <summary>
    /// Short-circuits on null and on the same reference, then compares field by field and stops at
    /// the first difference. Singular fields use object.Equals, so two nulls match and null against
    /// a set message does not; lists compare element by element in order, so the same requests in
    /// another order make the messages unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClientMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        // The identity check avoids walking every field when a message is compared with itself.
        return true;
      }
      if (!object.Equals(Logon, other.Logon)) return false;
      if (!object.Equals(LogonRoutineClient, other.LogonRoutineClient)) return false;
      if (!object.Equals(PasswordChange, other.PasswordChange)) return false;
      if (!object.Equals(PasswordChangeRoutineClient, other.PasswordChangeRoutineClient)) return false;
      if (!object.Equals(RestoreOrJoinSession, other.RestoreOrJoinSession)) return false;
      if (!object.Equals(Logoff, other.Logoff)) return false;
      if (!object.Equals(ObtainDemoCredentials, other.ObtainDemoCredentials)) return false;
      if (!object.Equals(UserSessionStateRequest, other.UserSessionStateRequest)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Pong, other.Pong)) return false;
      if (!object.Equals(SetCollapsingLevelRequest, other.SetCollapsingLevelRequest)) return false;
      if(!informationRequests_.Equals(other.informationRequests_)) return false;
      if(!tradeSubscriptions_.Equals(other.tradeSubscriptions_)) return false;
      if(!orderRequests_.Equals(other.orderRequests_)) return false;
      if(!allocationRequests_.Equals(other.allocationRequests_)) return false;
      if(!marketDataSubscriptions_.Equals(other.marketDataSubscriptions_)) return false;
      if(!timeAndSalesRequests_.Equals(other.timeAndSalesRequests_)) return false;
      if(!timeBarRequests_.Equals(other.timeBarRequests_)) return false;
      if(!volumeProfileRequests_.Equals(other.volumeProfileRequests_)) return false;
      if(!nonTimedBarRequests_.Equals(other.nonTimedBarRequests_)) return false;
      if(!ruleRequests_.Equals(other.ruleRequests_)) return false;
      if(!accountLogonRequests_.Equals(other.accountLogonRequests_)) return false;
      if(!accountPasswordChangeRequests_.Equals(other.accountPasswordChangeRequests_)) return false;
      if(!accountLogoffRequests_.Equals(other.accountLogoffRequests_)) return false;
      if(!accountLogonRoutinesClient_.Equals(other.accountLogonRoutinesClient_)) return false;
      if(!accountPasswordChangeRoutinesClient_.Equals(other.accountPasswordChangeRoutinesClient_)) return false;
      if(!metadataAdminRequests_.Equals(other.metadataAdminRequests_)) return false;
      if(!otcRequests_.Equals(other.otcRequests_)) return false;
      if(!rfqRequests_.Equals(other.rfqRequests_)) return false;
      if(!rfqSubscriptionRequests_.Equals(other.rfqSubscriptionRequests_)) return false;
      if(!optionCalculationRequests_.Equals(other.optionCalculationRequests_)) return false;
      if(!quareviaRequests_.Equals(other.quareviaRequests_)) return false;
      // Extensions and unknown fields count as well: two messages whose declared fields match
      // still differ if only one kept an unrecognized field from parsing.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field's hash, skipping absent singulars as Equals
      // treats them, so equal messages produce equal hashes. Mutating a message changes its hash,
      // so one used as a dictionary key must not be changed afterwards.
      int hash = 1;
      if (logon_ != null) hash ^= Logon.GetHashCode();
      if (logonRoutineClient_ != null) hash ^= LogonRoutineClient.GetHashCode();
      if (passwordChange_ != null) hash ^= PasswordChange.GetHashCode();
      if (passwordChangeRoutineClient_ != null) hash ^= PasswordChangeRoutineClient.GetHashCode();
      if (restoreOrJoinSession_ != null) hash ^= RestoreOrJoinSession.GetHashCode();
      if (logoff_ != null) hash ^= Logoff.GetHashCode();
      if (obtainDemoCredentials_ != null) hash ^= ObtainDemoCredentials.GetHashCode();
      if (userSessionStateRequest_ != null) hash ^= UserSessionStateRequest.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (pong_ != null) hash ^= Pong.GetHashCode();
      if (setCollapsingLevelRequest_ != null) hash ^= SetCollapsingLevelRequest.GetHashCode();
      // Lists are hashed unconditionally because they are never null; an empty list still
      // contributes its own hash.
      hash ^= informationRequests_.GetHashCode();
      hash ^= tradeSubscriptions_.GetHashCode();
      hash ^= orderRequests_.GetHashCode();
      hash ^= allocationRequests_.GetHashCode();
      hash ^= marketDataSubscriptions_.GetHashCode();
      hash ^= timeAndSalesRequests_.GetHashCode();
      hash ^= timeBarRequests_.GetHashCode();
      hash ^= volumeProfileRequests_.GetHashCode();
      hash ^= nonTimedBarRequests_.GetHashCode();
      hash ^= ruleRequests_.GetHashCode();
      hash ^= accountLogonRequests_.GetHashCode();
      hash ^= accountPasswordChangeRequests_.GetHashCode();
      hash ^= accountLogoffRequests_.GetHashCode();
      hash ^= accountLogonRoutinesClient_.GetHashCode();
      hash ^= accountPasswordChangeRoutinesClient_.GetHashCode();
      hash ^= metadataAdminRequests_.GetHashCode();
      hash ^= otcRequests_.GetHashCode();
      hash ^= rfqRequests_.GetHashCode();
      hash ^= rfqSubscriptionRequests_.GetHashCode();
      hash ^= optionCalculationRequests_.GetHashCode();
      hash ^= quareviaRequests_.GetHashCode();
      // Both sets are created lazily, so they are hashed only when present.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Formats as JSON through the reflection-based diagnostic formatter, so it depends on
      // Descriptor; the debugger display on the class uses this.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to IBufferMessage.InternalWriteTo through WriteRawMessage, writing into
      // the stream's buffer.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes in ascending field-number order: lists 1 through 23, then singular messages 100
      // through 111, then list 200, then extensions and unknown fields. That is why nonTimedBar
      // (14) comes after the account lists (11 to 13) and allocation (22) after the routine lists
      // (19, 20). Empty lists write nothing.
      informationRequests_.WriteTo(ref output, _repeated_informationRequests_codec);
      tradeSubscriptions_.WriteTo(ref output, _repeated_tradeSubscriptions_codec);
      orderRequests_.WriteTo(ref output, _repeated_orderRequests_codec);
      marketDataSubscriptions_.WriteTo(ref output, _repeated_marketDataSubscriptions_codec);
      timeAndSalesRequests_.WriteTo(ref output, _repeated_timeAndSalesRequests_codec);
      timeBarRequests_.WriteTo(ref output, _repeated_timeBarRequests_codec);
      volumeProfileRequests_.WriteTo(ref output, _repeated_volumeProfileRequests_codec);
      ruleRequests_.WriteTo(ref output, _repeated_ruleRequests_codec);
      accountLogonRequests_.WriteTo(ref output, _repeated_accountLogonRequests_codec);
      accountPasswordChangeRequests_.WriteTo(ref output, _repeated_accountPasswordChangeRequests_codec);
      accountLogoffRequests_.WriteTo(ref output, _repeated_accountLogoffRequests_codec);
      nonTimedBarRequests_.WriteTo(ref output, _repeated_nonTimedBarRequests_codec);
      metadataAdminRequests_.WriteTo(ref output, _repeated_metadataAdminRequests_codec);
      otcRequests_.WriteTo(ref output, _repeated_otcRequests_codec);
      rfqRequests_.WriteTo(ref output, _repeated_rfqRequests_codec);
      optionCalculationRequests_.WriteTo(ref output, _repeated_optionCalculationRequests_codec);
      accountLogonRoutinesClient_.WriteTo(ref output, _repeated_accountLogonRoutinesClient_codec);
      accountPasswordChangeRoutinesClient_.WriteTo(ref output, _repeated_accountPasswordChangeRoutinesClient_codec);
      allocationRequests_.WriteTo(ref output, _repeated_allocationRequests_codec);
      quareviaRequests_.WriteTo(ref output, _repeated_quareviaRequests_codec);
      // Bytes 162, 6 are tag 802 as a varint: 802 & 127 = 34, plus the continuation bit 128 gives
      // 162, and 802 >> 7 = 6. WriteMessage then adds the length prefix and body. Absent fields
      // write nothing at all.
      if (logon_ != null) {
        output.WriteRawTag(162, 6);
        output.WriteMessage(Logon);
      }
      if (restoreOrJoinSession_ != null) {
        // Tag 810 (field 101): 810 − 768 = 42, plus 128 gives 170, then 6.
        output.WriteRawTag(170, 6);
        output.WriteMessage(RestoreOrJoinSession);
      }
      if (logoff_ != null) {
        output.WriteRawTag(178, 6);
        output.WriteMessage(Logoff);
      }
      // Field 103 is written after Logoff (102) even though it is declared third, keeping numeric
      // order.
      if (passwordChange_ != null) {
        output.WriteRawTag(186, 6);
        output.WriteMessage(PasswordChange);
      }
      if (obtainDemoCredentials_ != null) {
        output.WriteRawTag(194, 6);
        output.WriteMessage(ObtainDemoCredentials);
      }
      if (userSessionStateRequest_ != null) {
        output.WriteRawTag(202, 6);
        output.WriteMessage(UserSessionStateRequest);
      }
      if (ping_ != null) {
        output.WriteRawTag(218, 6);
        output.WriteMessage(Ping);
      }
      if (pong_ != null) {
        output.WriteRawTag(226, 6);
        output.WriteMessage(Pong);
      }
      // Fields 109 and 110 are declared right after Logon but are written near the end because of
      // their numbers.
      if (logonRoutineClient_ != null) {
        output.WriteRawTag(234, 6);
        output.WriteMessage(LogonRoutineClient);
      }
      if (passwordChangeRoutineClient_ != null) {
        output.WriteRawTag(242, 6);
        output.WriteMessage(PasswordChangeRoutineClient);
      }
      if (setCollapsingLevelRequest_ != null) {
        output.WriteRawTag(250, 6);
        output.WriteMessage(SetCollapsingLevelRequest);
      }
      // List 200 comes after every singular field because 200 is the highest number; each element
      // gets its own 194, 12 tag.
      rfqSubscriptionRequests_.WriteTo(ref output, _repeated_rfqSubscriptionRequests_codec);
      // Extensions and then preserved unknown fields are appended after all declared fields,
      // whatever position they had in the input.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must equal exactly what InternalWriteTo writes, since a containing message uses this value
      // as the length prefix. Each present singular costs 2 tag bytes (all tags 802 to 890 lie
      // between 128 and 16383) plus what ComputeMessageSize returns, the length prefix and body: a
      // Ping whose body is 3 bytes costs 2 + 1 + 3 = 6.
      int size = 0;
      if (logon_ != null) {
        // For Logon, the 2 is the length of the varint 162, 6.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Logon);
      }
      if (logonRoutineClient_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LogonRoutineClient);
      }
      if (passwordChange_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PasswordChange);
      }
      if (passwordChangeRoutineClient_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PasswordChangeRoutineClient);
      }
      if (restoreOrJoinSession_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RestoreOrJoinSession);
      }
      if (logoff_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Logoff);
      }
      if (obtainDemoCredentials_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ObtainDemoCredentials);
      }
      if (userSessionStateRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserSessionStateRequest);
      }
      if (ping_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (pong_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pong);
      }
      if (setCollapsingLevelRequest_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SetCollapsingLevelRequest);
      }
      // List codecs count tag, length prefix and body per element: one element of field 1 with a
      // 5-byte body costs 1 + 1 + 5 = 7, while the same element in field 22 costs 2 + 1 + 5 = 8;
      // empty lists add 0.
      size += informationRequests_.CalculateSize(_repeated_informationRequests_codec);
      size += tradeSubscriptions_.CalculateSize(_repeated_tradeSubscriptions_codec);
      size += orderRequests_.CalculateSize(_repeated_orderRequests_codec);
      size += allocationRequests_.CalculateSize(_repeated_allocationRequests_codec);
      size += marketDataSubscriptions_.CalculateSize(_repeated_marketDataSubscriptions_codec);
      size += timeAndSalesRequests_.CalculateSize(_repeated_timeAndSalesRequests_codec);
      size += timeBarRequests_.CalculateSize(_repeated_timeBarRequests_codec);
      size += volumeProfileRequests_.CalculateSize(_repeated_volumeProfileRequests_codec);
      size += nonTimedBarRequests_.CalculateSize(_repeated_nonTimedBarRequests_codec);
      size += ruleRequests_.CalculateSize(_repeated_ruleRequests_codec);
      size += accountLogonRequests_.CalculateSize(_repeated_accountLogonRequests_codec);
      size += accountPasswordChangeRequests_.CalculateSize(_repeated_accountPasswordChangeRequests_codec);
      size += accountLogoffRequests_.CalculateSize(_repeated_accountLogoffRequests_codec);
      size += accountLogonRoutinesClient_.CalculateSize(_repeated_accountLogonRoutinesClient_codec);
      size += accountPasswordChangeRoutinesClient_.CalculateSize(_repeated_accountPasswordChangeRoutinesClient_codec);
      size += metadataAdminRequests_.CalculateSize(_repeated_metadataAdminRequests_codec);
      size += otcRequests_.CalculateSize(_repeated_otcRequests_codec);
      size += rfqRequests_.CalculateSize(_repeated_rfqRequests_codec);
      size += rfqSubscriptionRequests_.CalculateSize(_repeated_rfqSubscriptionRequests_codec);
      size += optionCalculationRequests_.CalculateSize(_repeated_optionCalculationRequests_codec);
      size += quareviaRequests_.CalculateSize(_repeated_quareviaRequests_codec);
      // Included only when present, matching the null checks in InternalWriteTo.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClientMsg other) {
      if (other == null) {
        return;
      }
      // Only a present field in other affects us; an absent one never clears ours.
      if (other.logon_ != null) {
        if (logon_ == null) {
          // Creates an empty target first so the merge below has something to write into; an
          // existing Logon is mutated in place, not replaced, so subfields set in other override
          // ours while the rest keep our values.
          Logon = new global::UserSession2.Logon();
        }
        // MergeFrom recurses through Logon's own fields, so lists nested inside it are appended as
        // well.
        Logon.MergeFrom(other.Logon);
      }
      if (other.logonRoutineClient_ != null) {
        if (logonRoutineClient_ == null) {
          LogonRoutineClient = new global::UserSession2.LogonRoutineClient();
        }
        LogonRoutineClient.MergeFrom(other.LogonRoutineClient);
      }
      if (other.passwordChange_ != null) {
        if (passwordChange_ == null) {
          PasswordChange = new global::UserSession2.PasswordChange();
        }
        PasswordChange.MergeFrom(other.PasswordChange);
      }
      if (other.passwordChangeRoutineClient_ != null) {
        if (passwordChangeRoutineClient_ == null) {
          PasswordChangeRoutineClient = new global::UserSession2.PasswordChangeRoutineClient();
        }
        PasswordChangeRoutineClient.MergeFrom(other.PasswordChangeRoutineClient);
      }
      if (other.restoreOrJoinSession_ != null) {
        if (restoreOrJoinSession_ == null) {
          RestoreOrJoinSession = new global::UserSession2.RestoreOrJoinSession();
        }
        RestoreOrJoinSession.MergeFrom(other.RestoreOrJoinSession);
      }
      if (other.logoff_ != null) {
        if (logoff_ == null) {
          Logoff = new global::UserSession2.Logoff();
        }
        Logoff.MergeFrom(other.Logoff);
      }
      if (other.obtainDemoCredentials_ != null) {
        if (obtainDemoCredentials_ == null) {
          ObtainDemoCredentials = new global::UserSession2.ObtainDemoCredentials();
        }
        ObtainDemoCredentials.MergeFrom(other.ObtainDemoCredentials);
      }
      if (other.userSessionStateRequest_ != null) {
        if (userSessionStateRequest_ == null) {
          UserSessionStateRequest = new global::UserSession2.UserSessionStateRequest();
        }
        UserSessionStateRequest.MergeFrom(other.UserSessionStateRequest);
      }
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
      if (other.setCollapsingLevelRequest_ != null) {
        if (setCollapsingLevelRequest_ == null) {
          SetCollapsingLevelRequest = new global::UserSession2.SetCollapsingLevelRequest();
        }
        SetCollapsingLevelRequest.MergeFrom(other.SetCollapsingLevelRequest);
      }
      // Appends in order without removing duplicates: lists of 2 and 3 elements become one of 5.
      informationRequests_.Add(other.informationRequests_);
      tradeSubscriptions_.Add(other.tradeSubscriptions_);
      orderRequests_.Add(other.orderRequests_);
      allocationRequests_.Add(other.allocationRequests_);
      marketDataSubscriptions_.Add(other.marketDataSubscriptions_);
      timeAndSalesRequests_.Add(other.timeAndSalesRequests_);
      timeBarRequests_.Add(other.timeBarRequests_);
      volumeProfileRequests_.Add(other.volumeProfileRequests_);
      nonTimedBarRequests_.Add(other.nonTimedBarRequests_);
      ruleRequests_.Add(other.ruleRequests_);
      accountLogonRequests_.Add(other.accountLogonRequests_);
      accountPasswordChangeRequests_.Add(other.accountPasswordChangeRequests_);
      accountLogoffRequests_.Add(other.accountLogoffRequests_);
      accountLogonRoutinesClient_.Add(other.accountLogonRoutinesClient_);
      accountPasswordChangeRoutinesClient_.Add(other.accountPasswordChangeRoutinesClient_);
      metadataAdminRequests_.Add(other.metadataAdminRequests_);
      otcRequests_.Add(other.otcRequests_);
      rfqRequests_.Add(other.rfqRequests_);
      rfqSubscriptionRequests_.Add(other.rfqSubscriptionRequests_);
      optionCalculationRequests_.Add(other.optionCalculationRequests_);
      quareviaRequests_.Add(other.quareviaRequests_);
      // ExtensionSet.MergeFrom takes ours by ref because it may have to create it;
      // UnknownFieldSet.MergeFrom instead returns the set to keep, which can be new when ours was
      // null.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into the current instance through IBufferMessage.InternalMergeFrom, so existing
      // contents are kept and added to rather than reset.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      // Reads tags until ReadTag returns 0, which happens at the end of the input or of the
      // current length-limited sub-message. Case values are whole decoded tags (field × 8 + wire
      // type), not raw bytes: field 100 arrives as bytes 162, 6 and is matched as 802.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are its wire type; 4 marks an end-group, which no field here
        // uses, so reading stops and control returns to the caller that started this read.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags matched by no case, including a known field sent with another wire type such as
            // field 1 as a varint (tag 8), are offered to registered extensions first and kept as
            // unknown fields only if none claims them.
            if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
              continue;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reads one length-delimited element per occurrence of tag 10 and appends it, so
            // elements interleaved with other fields still accumulate in input order.
            informationRequests_.AddEntriesFrom(ref input, _repeated_informationRequests_codec);
            break;
          }
          case 18: {
            tradeSubscriptions_.AddEntriesFrom(ref input, _repeated_tradeSubscriptions_codec);
            break;
          }
          case 26: {
            orderRequests_.AddEntriesFrom(ref input, _repeated_orderRequests_codec);
            break;
          }
          case 34: {
            marketDataSubscriptions_.AddEntriesFrom(ref input, _repeated_marketDataSubscriptions_codec);
            break;
          }
          case 58: {
            timeAndSalesRequests_.AddEntriesFrom(ref input, _repeated_timeAndSalesRequests_codec);
            break;
          }
          case 66: {
            timeBarRequests_.AddEntriesFrom(ref input, _repeated_timeBarRequests_codec);
            break;
          }
          case 74: {
            volumeProfileRequests_.AddEntriesFrom(ref input, _repeated_volumeProfileRequests_codec);
            break;
          }
          case 82: {
            ruleRequests_.AddEntriesFrom(ref input, _repeated_ruleRequests_codec);
            break;
          }
          case 90: {
            accountLogonRequests_.AddEntriesFrom(ref input, _repeated_accountLogonRequests_codec);
            break;
          }
          case 98: {
            accountPasswordChangeRequests_.AddEntriesFrom(ref input, _repeated_accountPasswordChangeRequests_codec);
            break;
          }
          case 106: {
            accountLogoffRequests_.AddEntriesFrom(ref input, _repeated_accountLogoffRequests_codec);
            break;
          }
          case 114: {
            nonTimedBarRequests_.AddEntriesFrom(ref input, _repeated_nonTimedBarRequests_codec);
            break;
          }
          case 122: {
            metadataAdminRequests_.AddEntriesFrom(ref input, _repeated_metadataAdminRequests_codec);
            break;
          }
          case 130: {
            otcRequests_.AddEntriesFrom(ref input, _repeated_otcRequests_codec);
            break;
          }
          case 138: {
            rfqRequests_.AddEntriesFrom(ref input, _repeated_rfqRequests_codec);
            break;
          }
          case 146: {
            optionCalculationRequests_.AddEntriesFrom(ref input, _repeated_optionCalculationRequests_codec);
            break;
          }
          case 154: {
            accountLogonRoutinesClient_.AddEntriesFrom(ref input, _repeated_accountLogonRoutinesClient_codec);
            break;
          }
          case 162: {
            accountPasswordChangeRoutinesClient_.AddEntriesFrom(ref input, _repeated_accountPasswordChangeRoutinesClient_codec);
            break;
          }
          case 178: {
            // Case 178 is the whole tag of field 22, decoded from the bytes 178, 1.
            allocationRequests_.AddEntriesFrom(ref input, _repeated_allocationRequests_codec);
            break;
          }
          case 186: {
            quareviaRequests_.AddEntriesFrom(ref input, _repeated_quareviaRequests_codec);
            break;
          }
          case 802: {
            // A second occurrence of tag 802 merges into the Logon already read instead of
            // replacing it, as protobuf requires for singular sub-messages; the field is created
            // only on first sight.
            if (logon_ == null) {
              Logon = new global::UserSession2.Logon();
            }
            // ReadMessage reads the length prefix and confines the sub-message's parsing to that
            // many bytes before returning here.
            input.ReadMessage(Logon);
            break;
          }
          case 810: {
            if (restoreOrJoinSession_ == null) {
              RestoreOrJoinSession = new global::UserSession2.RestoreOrJoinSession();
            }
            input.ReadMessage(RestoreOrJoinSession);
            break;
          }
          case 818: {
            if (logoff_ == null) {
              Logoff = new global::UserSession2.Logoff();
            }
            input.ReadMessage(Logoff);
            break;
          }
          case 826: {
            if (passwordChange_ == null) {
              PasswordChange = new global::UserSession2.PasswordChange();
            }
            input.ReadMessage(PasswordChange);
            break;
          }
          case 834: {
            if (obtainDemoCredentials_ == null) {
              ObtainDemoCredentials = new global::UserSession2.ObtainDemoCredentials();
            }
            input.ReadMessage(ObtainDemoCredentials);
            break;
          }
          case 842: {
            if (userSessionStateRequest_ == null) {
              UserSessionStateRequest = new global::UserSession2.UserSessionStateRequest();
            }
            input.ReadMessage(UserSessionStateRequest);
            break;
          }
          // Ping arrives as bytes 218, 6 and is matched as tag 858.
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
            if (logonRoutineClient_ == null) {
              LogonRoutineClient = new global::UserSession2.LogonRoutineClient();
            }
            input.ReadMessage(LogonRoutineClient);
            break;
          }
          case 882: {
            if (passwordChangeRoutineClient_ == null) {
              PasswordChangeRoutineClient = new global::UserSession2.PasswordChangeRoutineClient();
            }
            input.ReadMessage(PasswordChangeRoutineClient);
            break;
          }
          case 890: {
            if (setCollapsingLevelRequest_ == null) {
              SetCollapsingLevelRequest = new global::UserSession2.SetCollapsingLevelRequest();
            }
            input.ReadMessage(SetCollapsingLevelRequest);
            break;
          }
          // Field 200 arrives as bytes 194, 12 and is matched as tag 1602; like the other lists,
          // each occurrence appends one element.
          case 1602: {
            rfqSubscriptionRequests_.AddEntriesFrom(ref input, _repeated_rfqSubscriptionRequests_codec);
            break;
          }
        }
      }
    }

    #region Extensions
    /// <summary>
    /// Gets the value of the specified extension
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TValue GetExtension<TValue>(pb::Extension<global::WebAPI2.ClientMsg, TValue> extension) {
      // Passes the set by ref to the shared helper; when nothing is stored, the helper returns the
      // extension's default value.
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Gets the value of the specified extension
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<global::WebAPI2.ClientMsg, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<global::WebAPI2.ClientMsg, TValue> extension) {
      // Unlike GetExtension for a repeated extension, this creates the extension set and an empty
      // list when they are missing, so the caller can add to the result directly.
      return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
    }

    /// <summary>
    /// Sets the value of the specified extension
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void SetExtension<TValue>(pb::Extension<global::WebAPI2.ClientMsg, TValue> extension, TValue value) {
      // May create _extensions on first use, which is why it goes by ref; the value is then
      // written, sized, compared and cloned with the message.
      pb::ExtensionSet.Set(ref _extensions, extension, value);
    }
    /// <summary>
    /// Returns true if the extension is set
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExtension<TValue>(pb::Extension<global::WebAPI2.ClientMsg, TValue> extension) {
      // Reports whether a value is stored for this extension; a message that never had extensions
      // has a null set.
      return pb::ExtensionSet.Has(ref _extensions, extension);
    }
    /// <summary>
    /// Clears the value of the specified extension
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExtension<TValue>(pb::Extension<global::WebAPI2.ClientMsg, TValue> extension) {
      // Removes the stored value, so it is no longer written, counted in CalculateSize or compared
      // in Equals.
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    /// <summary>
    /// Clears the value of the specified extension
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExtension<TValue>(pb::RepeatedExtension<global::WebAPI2.ClientMsg, TValue> extension) {
      // Repeated counterpart: removes the list stored for this extension.
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code

/*
 * Holds one message with an integer template id, a list of user strings, seven optional strings
 * and a placement enum, and converts it to and from the protocol buffer wire format. Presence of
 * the integer and the enum is kept in bits of _hasBits0, and presence of each string by a non-null
 * backing field; getters fall back to defaults when a field is absent. InternalMergeFrom fills
 * fields through the public setters by tag, and InternalWriteTo emits only present fields in
 * ascending field-number order. CalculateSize must count exactly the bytes InternalWriteTo writes.
 * Equals, GetHashCode, Clone and MergeFrom all follow the same presence rules, and tags with no
 * case are kept in _unknownFields and written back out.
 */
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Renlarex {
  /// <summary>
  /// The debugger shows the JSON diagnostic text from ToString instead of the type name.
  /// </summary>
  [DebuggerDisplay("{ToString(),nq}")]
  public sealed class RequestExitPosition : pb::IMessage<RequestExitPosition>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory gives each parse a fresh empty instance to
    /// fill through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<RequestExitPosition> _parser = new pb::MessageParser<RequestExitPosition>(() => new RequestExitPosition());
    /// <summary>
    /// Stays null until a tag with no matching case is read or merged in; every use checks for null
    /// or passes it along, so a message without unknown fields carries no extra bytes.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RequestExitPosition> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 picks the first message type registered in the RequestExitPositionReflection file
      // descriptor.
      get { return global::Renlarex.RequestExitPositionReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface form lets code that holds only an IMessage reach the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestExitPosition() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestExitPosition(RequestExitPosition other) : this() {
      // Copying the presence bits keeps HasTemplateId and HasManualOrAuto the same on the copy,
      // not only the values.
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      // The list gets its own copy, so adding to the clone's UserMsg leaves the source untouched;
      // strings are immutable, so sharing their references is enough.
      userMsg_ = other.userMsg_.Clone();
      windowName_ = other.windowName_;
      fcmId_ = other.fcmId_;
      ibId_ = other.ibId_;
      accountId_ = other.accountId_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      tradingAlgorithm_ = other.tradingAlgorithm_;
      manualOrAuto_ = other.manualOrAuto_;
      // Unknown fields are cloned too, so a copy re-serializes with the same extra bytes.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestExitPosition Clone() {
      // Deep copy through the copy constructor; see it for what is shared and what is copied.
      return new RequestExitPosition(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    /// <summary>
    /// Returned by TemplateId while bit 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static int TemplateIdDefaultValue = 0;

    private int templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TemplateId {
      // Bit 1 marks presence, so an explicit 0 still makes HasTemplateId true and is written,
      // while an unset field reads as 0 but is never written.
      get { if ((_hasBits0 & 1) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        templateId_ = value;
      }
    }
    /// <summary>Gets whether the "template_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTemplateId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "template_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTemplateId() {
      // Only the presence bit is cleared; templateId_ keeps its old value, which the getter no
      // longer returns while the bit is clear.
      _hasBits0 &= ~1;
    }
    /// <summary>Field number for the "user_msg" field.</summary>
    public const int UserMsgFieldNumber = 132760;
    /// <summary>
    /// The codec carries the full tag, 132760 &lt;&lt; 3 | 2 = 1062082, the same number the read
    /// switch matches for this field.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_userMsg_codec
        = pb::FieldCodec.ForString(1062082);
    /// <summary>
    /// Readonly and never null: callers change the contents through UserMsg, and an empty list adds
    /// nothing to the size or the output.
    /// </summary>
    private readonly pbc::RepeatedField<string> userMsg_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> UserMsg {
      get { return userMsg_; }
    }

    /// <summary>Field number for the "window_name" field.</summary>
    public const int WindowNameFieldNumber = 154629;
    /// <summary>
    /// Returned by WindowName while windowName_ is null; each string field below follows the same
    /// pattern.
    /// </summary>
    private readonly static string WindowNameDefaultValue = "";

    private string windowName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string WindowName {
      // A null backing field means absent, so the getter turns it into the empty string and
      // callers never see null.
      get { return windowName_ ?? WindowNameDefaultValue; }
      set {
        // Null is rejected with an exception, so ClearWindowName is the way to make the field
        // absent; assigning "" marks the field present and it is written as an empty string.
        windowName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "window_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWindowName {
      // Presence is only the null check, so a field set to "" still reports true.
      get { return windowName_ != null; }
    }
    /// <summary>Clears the value of the "window_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWindowName() {
      windowName_ = null;
    }

    /// <summary>Field number for the "fcm_id" field.</summary>
    public const int FcmIdFieldNumber = 154013;
    private readonly static string FcmIdDefaultValue = "";

    private string fcmId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FcmId {
      get { return fcmId_ ?? FcmIdDefaultValue; }
      set {
        // As with WindowName, assigning null throws instead of clearing the field.
        fcmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "fcm_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFcmId {
      get { return fcmId_ != null; }
    }
    /// <summary>Clears the value of the "fcm_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFcmId() {
      fcmId_ = null;
    }

    /// <summary>Field number for the "ib_id" field.</summary>
    public const int IbIdFieldNumber = 154014;
    private readonly static string IbIdDefaultValue = "";

    private string ibId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string IbId {
      get { return ibId_ ?? IbIdDefaultValue; }
      set {
        // Same rule as the other strings: null throws, and ClearIbId removes the value.
        ibId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ib_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIbId {
      get { return ibId_ != null; }
    }
    /// <summary>Clears the value of the "ib_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIbId() {
      ibId_ = null;
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 154008;
    private readonly static string AccountIdDefaultValue = "";

    private string accountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AccountId {
      get { return accountId_ ?? AccountIdDefaultValue; }
      set {
        // Same rule as the other strings: null throws, and ClearAccountId removes the value.
        accountId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "account_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAccountId {
      get { return accountId_ != null; }
    }
    /// <summary>Clears the value of the "account_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAccountId() {
      accountId_ = null;
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 110100;
    private readonly static string SymbolDefaultValue = "";

    private string symbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Symbol {
      get { return symbol_ ?? SymbolDefaultValue; }
      set {
        // Same rule as the other strings: null throws, and ClearSymbol removes the value.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSymbol {
      get { return symbol_ != null; }
    }
    /// <summary>Clears the value of the "symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSymbol() {
      symbol_ = null;
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 110101;
    private readonly static string ExchangeDefaultValue = "";

    private string exchange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Exchange {
      get { return exchange_ ?? ExchangeDefaultValue; }
      set {
        exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exchange" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExchange {
      get { return exchange_ != null; }
    }
    /// <summary>Clears the value of the "exchange" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExchange() {
      exchange_ = null;
    }

    /// <summary>Field number for the "trading_algorithm" field.</summary>
    public const int TradingAlgorithmFieldNumber = 154698;
    private readonly static string TradingAlgorithmDefaultValue = "";

    private string tradingAlgorithm_;
    /// <summary>
    /// Trading Algorithm parameter
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TradingAlgorithm {
      get { return tradingAlgorithm_ ?? TradingAlgorithmDefaultValue; }
      set {
        tradingAlgorithm_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "trading_algorithm" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTradingAlgorithm {
      get { return tradingAlgorithm_ != null; }
    }
    /// <summary>Clears the value of the "trading_algorithm" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTradingAlgorithm() {
      tradingAlgorithm_ = null;
    }

    /// <summary>Field number for the "manual_or_auto" field.</summary>
    public const int ManualOrAutoFieldNumber = 154710;
    /// <summary>
    /// OrderPlacement has no member for 0, so an unset field reads as Manual (1) rather than the
    /// backing field's 0.
    /// </summary>
    private readonly static RequestExitPosition.Types.OrderPlacement ManualOrAutoDefaultValue = RequestExitPosition.Types.OrderPlacement.Manual;

    /// <summary>
    /// Starts at 0, which is no named OrderPlacement member; the getter returns it only after the
    /// setter or a read has set bit 2.
    /// </summary>
    private RequestExitPosition.Types.OrderPlacement manualOrAuto_;
    /// <summary>
    /// Considered MANUAL by default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestExitPosition.Types.OrderPlacement ManualOrAuto {
      // Bit 2 of _hasBits0 tracks this field, separate from bit 1 for TemplateId.
      get { if ((_hasBits0 & 2) != 0) { return manualOrAuto_; } else { return ManualOrAutoDefaultValue; } }
      set {
        _hasBits0 |= 2;
        manualOrAuto_ = value;
      }
    }
    /// <summary>Gets whether the "manual_or_auto" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasManualOrAuto {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "manual_or_auto" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearManualOrAuto() {
      // Clears bit 2 only; the getter ignores the leftover manualOrAuto_ value until the field is
      // set again.
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// Bit 1 is template_id and bit 2 is manual_or_auto; the string fields need no bit because null
    /// already means absent.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A null argument, or one of another type, becomes null through the as cast and so compares
      // unequal.
      return Equals(other as RequestExitPosition);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RequestExitPosition other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparisons use the getters, so an unset field equals one set to its default, for
      // example TemplateId absent versus TemplateId set to 0.
      if (TemplateId != other.TemplateId) return false;
      // RepeatedField equality compares the strings in order, so the same messages in a different
      // order are unequal.
      if(!userMsg_.Equals(other.userMsg_)) return false;
      if (WindowName != other.WindowName) return false;
      if (FcmId != other.FcmId) return false;
      if (IbId != other.IbId) return false;
      if (AccountId != other.AccountId) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (TradingAlgorithm != other.TradingAlgorithm) return false;
      if (ManualOrAuto != other.ManualOrAuto) return false;
      // The static object.Equals treats two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields are mixed in by XOR; starting from 1 gives a message with no fields
      // set a hash of 1.
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      hash ^= userMsg_.GetHashCode();
      if (HasWindowName) hash ^= WindowName.GetHashCode();
      if (HasFcmId) hash ^= FcmId.GetHashCode();
      if (HasIbId) hash ^= IbId.GetHashCode();
      if (HasAccountId) hash ^= AccountId.GetHashCode();
      if (HasSymbol) hash ^= Symbol.GetHashCode();
      if (HasExchange) hash ^= Exchange.GetHashCode();
      if (HasTradingAlgorithm) hash ^= TradingAlgorithm.GetHashCode();
      if (HasManualOrAuto) hash ^= ManualOrAuto.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form, which also feeds the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer path, which writes through InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field-number order (110100, 110101, 132760, 154008, up to
      // 154710), not in declaration order.
      if (HasSymbol) {
        // The three bytes are the varint of the tag 110100 << 3 | 2 = 880802: the low 7 bits are
        // 34, which becomes 162 with the continuation bit, the next 7 bits give 225, and the rest
        // is 53.
        output.WriteRawTag(162, 225, 53);
        output.WriteString(Symbol);
      }
      if (HasExchange) {
        output.WriteRawTag(170, 225, 53);
        output.WriteString(Exchange);
      }
      // Writes one tagged entry per string; an empty list writes nothing.
      userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
      if (HasAccountId) {
        output.WriteRawTag(194, 153, 75);
        output.WriteString(AccountId);
      }
      if (HasFcmId) {
        output.WriteRawTag(234, 153, 75);
        output.WriteString(FcmId);
      }
      if (HasIbId) {
        output.WriteRawTag(242, 153, 75);
        output.WriteString(IbId);
      }
      if (HasTemplateId) {
        // The tag is 154467 << 3 | 0 = 1235736, with wire type 0 for a varint, and it encodes as
        // 152, 182, 75.
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      if (HasWindowName) {
        output.WriteRawTag(170, 192, 75);
        output.WriteString(WindowName);
      }
      if (HasTradingAlgorithm) {
        output.WriteRawTag(210, 196, 75);
        output.WriteString(TradingAlgorithm);
      }
      if (HasManualOrAuto) {
        output.WriteRawTag(176, 197, 75);
        // The enum goes out as its integer value, 1 for Manual or 2 for Auto.
        output.WriteEnum((int) ManualOrAuto);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte; any field added to one needs the same condition
      // in the other.
      int size = 0;
      if (HasTemplateId) {
        // Every tag in this message lies between 2^14 and 2^21, so its varint takes 3 bytes; that
        // is the constant added before the size of each value.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      // Covers the 3-byte tag of every entry plus each string's length prefix and bytes.
      size += userMsg_.CalculateSize(_repeated_userMsg_codec);
      if (HasWindowName) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(WindowName);
      }
      if (HasFcmId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(FcmId);
      }
      if (HasIbId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(IbId);
      }
      if (HasAccountId) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(AccountId);
      }
      if (HasSymbol) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (HasExchange) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Exchange);
      }
      if (HasTradingAlgorithm) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(TradingAlgorithm);
      }
      if (HasManualOrAuto) {
        // ComputeEnumSize counts the varint of the integer value, one byte for 1 or 2.
        size += 3 + pb::CodedOutputStream.ComputeEnumSize((int) ManualOrAuto);
      }
      if (_unknownFields != null) {
        // The unknown-field set reports its own size, tags included.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RequestExitPosition other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      if (other.HasTemplateId) {
        // Only fields present in other overwrite this message; absent ones leave the current
        // values alone.
        TemplateId = other.TemplateId;
      }
      // Entries are appended, so merging the same source twice duplicates its messages.
      userMsg_.Add(other.userMsg_);
      if (other.HasWindowName) {
        WindowName = other.WindowName;
      }
      if (other.HasFcmId) {
        FcmId = other.FcmId;
      }
      if (other.HasIbId) {
        IbId = other.IbId;
      }
      if (other.HasAccountId) {
        AccountId = other.AccountId;
      }
      if (other.HasSymbol) {
        Symbol = other.Symbol;
      }
      if (other.HasExchange) {
        Exchange = other.Exchange;
      }
      if (other.HasTradingAlgorithm) {
        TradingAlgorithm = other.TradingAlgorithm;
      }
      if (other.HasManualOrAuto) {
        ManualOrAuto = other.ManualOrAuto;
      }
      // Unknown fields from both sides are combined into this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Runs the buffer path that ends in InternalMergeFrom; values read overwrite fields already
      // set, and UserMsg is appended to.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Cases match full tags (field << 3 | wire type), for example ManualOrAuto gives 154710 << 3
      // | 0 = 1237680; a known field arriving with another wire type matches no case and falls to
      // default.
      switch(tag) {
          default:
            // Unmatched tags are stored rather than dropped, so they survive a later WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 880802: {
            // Reading goes through the setters, so presence is set; if the same tag appears twice,
            // the last value wins.
            Symbol = input.ReadString();
            break;
          }
          case 880810: {
            Exchange = input.ReadString();
            break;
          }
          case 1062082: {
            // Each occurrence adds entries, so the list gathers values from every matching tag.
            userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
            break;
          }
          case 1232066: {
            AccountId = input.ReadString();
            break;
          }
          case 1232106: {
            FcmId = input.ReadString();
            break;
          }
          case 1232114: {
            IbId = input.ReadString();
            break;
          }
          case 1235736: {
            // The setter sets bit 1 even when the value read is 0.
            TemplateId = input.ReadInt32();
            break;
          }
          case 1237034: {
            WindowName = input.ReadString();
            break;
          }
          case 1237586: {
            TradingAlgorithm = input.ReadString();
            break;
          }
          case 1237680: {
            // The integer is cast without a check, so a number other than 1 or 2 is stored as is
            // and returned by ManualOrAuto.
            ManualOrAuto = (global::Renlarex.RequestExitPosition.Types.OrderPlacement) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the RequestExitPosition message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// The numbers 1 and 2 are what goes over the wire; the OriginalName attributes keep the
      /// upper-case schema names used in JSON text.
      /// </summary>
      public enum OrderPlacement {
        [pbr::OriginalName("MANUAL")] Manual = 1,
        [pbr::OriginalName("AUTO")] Auto = 2,
      }

    }
    #endregion

  }

}

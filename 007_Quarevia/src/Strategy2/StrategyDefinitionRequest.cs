/*
 * Holds a strategy definition request as a protobuf message and converts it to and from the binary
 * wire format. The message carries a nested strategy definition, an account id, a list of named
 * exchange attributes, two flags and two sender strings. Numeric and bool fields record presence
 * in bits of _hasBits0, while strings and the nested message record it by being non-null, so a
 * field set to its default still counts as set and is written. Reading enters through Parser or
 * MergeFrom(CodedInputStream) and reaches InternalMergeFrom; writing goes through WriteTo to
 * InternalWriteTo, and CalculateSize must count exactly the bytes InternalWriteTo emits. Tags the
 * reader does not recognise are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyDefinitionRequest : pb::IMessage<StrategyDefinitionRequest>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser for the type. Its factory builds an empty instance, which parsing then fills
  /// through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<StrategyDefinitionRequest> _parser = new pb::MessageParser<StrategyDefinitionRequest>(() => new StrategyDefinitionRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 is account_id, 2 is is_simulated and 4 is allow_non_tradable_strategy; the
  /// strings and the nested message use null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyDefinitionRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Selects this message's descriptor by its position, 2, in the file descriptor's message list.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyDefinitionRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor behind Clone. The nested definition and the attribute list are cloned, so
  /// edits to the copy do not reach the source; strings are immutable and shared, and all presence
  /// bits are copied as one int.
  /// </summary>
  public StrategyDefinitionRequest(StrategyDefinitionRequest other) : this() {
    _hasBits0 = other._hasBits0;
    strategyDefinition_ = other.strategyDefinition_ != null ? other.strategyDefinition_.Clone() : null;
    accountId_ = other.accountId_;
    exchangeExtraAttributes_ = other.exchangeExtraAttributes_.Clone();
    isSimulated_ = other.isSimulated_;
    allowNonTradableStrategy_ = other.allowNonTradableStrategy_;
    senderLocationId_ = other.senderLocationId_;
    senderOperatorId_ = other.senderOperatorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyDefinitionRequest Clone() {
    return new StrategyDefinitionRequest(this);
  }

  /// <summary>Field number for the "strategy_definition" field.</summary>
  public const int StrategyDefinitionFieldNumber = 1;
  private global::StrategyDefinition2.StrategyDefinition strategyDefinition_;
  public global::StrategyDefinition2.StrategyDefinition StrategyDefinition {
    get { return strategyDefinition_; }
    set {
      // This field has no presence bit: null means absent, and assigning null drops it from
      // InternalWriteTo and CalculateSize.
      strategyDefinition_ = value;
    }
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // When bit 1 is clear the getter returns 0 even if accountId_ still holds an older value,
    // which is what lets ClearAccountId touch only the bit.
    get { if ((_hasBits0 & 1) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    // Only the bit is reset. The stale number stays in accountId_ but is hidden by the getter and
    // skipped when writing.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "exchange_extra_attributes" field.</summary>
  public const int ExchangeExtraAttributesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26), length-delimited; each element is
  /// written as its own tagged NamedValue.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_exchangeExtraAttributes_codec
      = pb::FieldCodec.ForMessage(26, global::Shared1.NamedValue.Parser);
  /// <summary>
  /// Readonly and never null: the list is changed in place rather than replaced, and an empty list
  /// writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> exchangeExtraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExchangeExtraAttributes {
    get { return exchangeExtraAttributes_; }
  }

  /// <summary>Field number for the "is_simulated" field.</summary>
  public const int IsSimulatedFieldNumber = 4;
  private readonly static bool IsSimulatedDefaultValue = false;

  private bool isSimulated_;
  public bool IsSimulated {
    get { if ((_hasBits0 & 2) != 0) { return isSimulated_; } else { return IsSimulatedDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isSimulated_ = value;
    }
  }
  /// <summary>Gets whether the "is_simulated" field is set</summary>
  public bool HasIsSimulated {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_simulated" field</summary>
  public void ClearIsSimulated() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "allow_non_tradable_strategy" field.</summary>
  public const int AllowNonTradableStrategyFieldNumber = 5;
  private readonly static bool AllowNonTradableStrategyDefaultValue = false;

  private bool allowNonTradableStrategy_;
  public bool AllowNonTradableStrategy {
    get { if ((_hasBits0 & 4) != 0) { return allowNonTradableStrategy_; } else { return AllowNonTradableStrategyDefaultValue; } }
    set {
      _hasBits0 |= 4;
      allowNonTradableStrategy_ = value;
    }
  }
  /// <summary>Gets whether the "allow_non_tradable_strategy" field is set</summary>
  public bool HasAllowNonTradableStrategy {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "allow_non_tradable_strategy" field</summary>
  public void ClearAllowNonTradableStrategy() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "sender_location_id" field.</summary>
  public const int SenderLocationIdFieldNumber = 6;
  private readonly static string SenderLocationIdDefaultValue = "";

  private string senderLocationId_;
  public string SenderLocationId {
    get { return senderLocationId_ ?? SenderLocationIdDefaultValue; }
    set {
      // Null throws here, so ClearSenderLocationId is the way to unset. An empty string still sets
      // the field, making HasSenderLocationId true and the tag written.
      senderLocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_location_id" field is set</summary>
  public bool HasSenderLocationId {
    get { return senderLocationId_ != null; }
  }
  /// <summary>Clears the value of the "sender_location_id" field</summary>
  public void ClearSenderLocationId() {
    senderLocationId_ = null;
  }

  /// <summary>Field number for the "sender_operator_id" field.</summary>
  public const int SenderOperatorIdFieldNumber = 7;
  private readonly static string SenderOperatorIdDefaultValue = "";

  private string senderOperatorId_;
  public string SenderOperatorId {
    get { return senderOperatorId_ ?? SenderOperatorIdDefaultValue; }
    set {
      senderOperatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_operator_id" field is set</summary>
  public bool HasSenderOperatorId {
    get { return senderOperatorId_ != null; }
  }
  /// <summary>Clears the value of the "sender_operator_id" field</summary>
  public void ClearSenderOperatorId() {
    senderOperatorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyDefinitionRequest);
  }

  /// <summary>
  /// Compares through the getters, so an unset field equals one explicitly set to its default. The
  /// lists compare element by element, and unknown fields must match too.
  /// </summary>
  public bool Equals(StrategyDefinitionRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(StrategyDefinition, other.StrategyDefinition)) return false;
    if (AccountId != other.AccountId) return false;
    if(!exchangeExtraAttributes_.Equals(other.exchangeExtraAttributes_)) return false;
    if (IsSimulated != other.IsSimulated) return false;
    if (AllowNonTradableStrategy != other.AllowNonTradableStrategy) return false;
    if (SenderLocationId != other.SenderLocationId) return false;
    if (SenderOperatorId != other.SenderOperatorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each present field; the repeated list is always included,
  /// even when empty.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (strategyDefinition_ != null) hash ^= StrategyDefinition.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    hash ^= exchangeExtraAttributes_.GetHashCode();
    if (HasIsSimulated) hash ^= IsSimulated.GetHashCode();
    if (HasAllowNonTradableStrategy) hash ^= AllowNonTradableStrategy.GetHashCode();
    if (HasSenderLocationId) hash ^= SenderLocationId.GetHashCode();
    if (HasSenderOperatorId) hash ^= SenderOperatorId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes present fields in ascending field-number order. Each tag is the field number shifted
  /// left three bits OR the wire type, so every tag here fits in one byte.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (strategyDefinition_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(StrategyDefinition);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // Tag 16 is field 2 as a varint. SInt32 uses zigzag encoding: -1 becomes 1 and 1 becomes 2,
      // so small negative ids take one byte instead of the ten a plain varint would need.
      output.WriteSInt32(AccountId);
    }
    exchangeExtraAttributes_.WriteTo(ref output, _repeated_exchangeExtraAttributes_codec);
    if (HasIsSimulated) {
      output.WriteRawTag(32);
      output.WriteBool(IsSimulated);
    }
    if (HasAllowNonTradableStrategy) {
      output.WriteRawTag(40);
      output.WriteBool(AllowNonTradableStrategy);
    }
    if (HasSenderLocationId) {
      output.WriteRawTag(50);
      output.WriteString(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      output.WriteRawTag(58);
      output.WriteString(SenderOperatorId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Nested messages are length-prefixed with this value, so it must match InternalWriteTo byte for
  /// byte. Each leading 1 is the single tag byte.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (strategyDefinition_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StrategyDefinition);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    size += exchangeExtraAttributes_.CalculateSize(_repeated_exchangeExtraAttributes_codec);
    if (HasIsSimulated) {
      // One tag byte plus one byte for the bool varint, whatever the value.
      size += 1 + 1;
    }
    if (HasAllowNonTradableStrategy) {
      size += 1 + 1;
    }
    if (HasSenderLocationId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderOperatorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merge rules: a null other does nothing, and the nested definition is merged recursively. List
  /// entries are appended, while scalars and strings are overwritten only when set on other.
  /// </summary>
  public void MergeFrom(StrategyDefinitionRequest other) {
    if (other == null) {
      return;
    }
    if (other.strategyDefinition_ != null) {
      if (strategyDefinition_ == null) {
        // An empty target is created first, so other's fields are merged into this message's own
        // instance rather than sharing other's object.
        StrategyDefinition = new global::StrategyDefinition2.StrategyDefinition();
      }
      StrategyDefinition.MergeFrom(other.StrategyDefinition);
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    exchangeExtraAttributes_.Add(other.exchangeExtraAttributes_);
    if (other.HasIsSimulated) {
      IsSimulated = other.IsSimulated;
    }
    if (other.HasAllowNonTradableStrategy) {
      AllowNonTradableStrategy = other.AllowNonTradableStrategy;
    }
    if (other.HasSenderLocationId) {
      SenderLocationId = other.SenderLocationId;
    }
    if (other.HasSenderOperatorId) {
      SenderOperatorId = other.SenderOperatorId;
    }
    // Unknown fields from both messages are combined, so data neither side understands still
    // survives the merge.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input or of this length-limited message.
  /// Known tags assign through the setters, so presence is set even for values read as 0 or false,
  /// and a repeated scalar tag simply overwrites.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags are stored raw so they round-trip. This includes a known field number
          // arriving with a different wire type, since the switch is on the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second occurrence of field 1 merges into the existing definition instead of
          // replacing it.
          if (strategyDefinition_ == null) {
            StrategyDefinition = new global::StrategyDefinition2.StrategyDefinition();
          }
          input.ReadMessage(StrategyDefinition);
          break;
        }
        case 16: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 26: {
          // Appends, so several tag-26 entries accumulate in arrival order.
          exchangeExtraAttributes_.AddEntriesFrom(ref input, _repeated_exchangeExtraAttributes_codec);
          break;
        }
        case 32: {
          IsSimulated = input.ReadBool();
          break;
        }
        case 40: {
          AllowNonTradableStrategy = input.ReadBool();
          break;
        }
        case 50: {
          // ReadString never yields null here, so this marks the field present even for an empty
          // string.
          SenderLocationId = input.ReadString();
          break;
        }
        case 58: {
          SenderOperatorId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

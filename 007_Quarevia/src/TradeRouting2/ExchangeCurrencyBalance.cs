/*
 * Holds one currency's cash balance and a list of AccountExtraAttribute entries, the element type
 * of ExchangeBalanceStatus.Balances, and encodes it to and from protobuf. Currency is present when
 * its backing string is non-null, and cash_balance when bit 1 of _hasBits0 is set.
 * extra_attributes is a repeated message field with no presence of its own. Parsing, writing,
 * sizing, merging and hashing all follow that presence, and tags the parser does not match are
 * kept in _unknownFields and written back last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeCurrencyBalance : pb::IMessage<ExchangeCurrencyBalance>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangeCurrencyBalance> _parser = new pb::MessageParser<ExchangeCurrencyBalance>(() => new ExchangeCurrencyBalance());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, for cash_balance; currency tracks presence through null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangeCurrencyBalance> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeCurrencyBalance() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExchangeCurrencyBalance(ExchangeCurrencyBalance other) : this() {
    _hasBits0 = other._hasBits0;
    // Strings are immutable, so sharing the reference is enough, and a null here keeps the copy's
    // currency unset too.
    currency_ = other.currency_;
    cashBalance_ = other.cashBalance_;
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeCurrencyBalance Clone() {
    return new ExchangeCurrencyBalance(this);
  }

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 1;
  private readonly static string CurrencyDefaultValue = "";

  private string currency_;
  public string Currency {
    // Unset reads as the empty string, so callers cannot tell unset from "" without HasCurrency.
    get { return currency_ ?? CurrencyDefaultValue; }
    set {
      // Null is refused so that null stays reserved for unset; ClearCurrency is the way to unset.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency" field is set</summary>
  public bool HasCurrency {
    get { return currency_ != null; }
  }
  /// <summary>Clears the value of the "currency" field</summary>
  public void ClearCurrency() {
    currency_ = null;
  }

  /// <summary>Field number for the "cash_balance" field.</summary>
  public const int CashBalanceFieldNumber = 2;
  private readonly static double CashBalanceDefaultValue = 0D;

  private double cashBalance_;
  public double CashBalance {
    // The getter returns 0 whenever bit 1 is clear, even if cashBalance_ still holds a value from
    // before ClearCashBalance.
    get { if ((_hasBits0 & 1) != 0) { return cashBalance_; } else { return CashBalanceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      cashBalance_ = value;
    }
  }
  /// <summary>Gets whether the "cash_balance" field is set</summary>
  public bool HasCashBalance {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "cash_balance" field</summary>
  public void ClearCashBalance() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 3;
  /// <summary>
  /// 26 = 3 &lt;&lt; 3 | 2, so each attribute is a length-delimited nested message under its own
  /// tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.AccountExtraAttribute> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(26, global::TradeRouting2.AccountExtraAttribute.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> extraAttributes_ = new pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute>();
  public pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeCurrencyBalance);
  }

  public bool Equals(ExchangeCurrencyBalance other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Currency != other.Currency) return false;
    // Bitwise comparison treats equal NaN bit patterns as equal, and 0.0 and -0.0 as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashBalance, other.CashBalance)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasCurrency) hash ^= Currency.GetHashCode();
    if (HasCashBalance) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashBalance);
    hash ^= extraAttributes_.GetHashCode();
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

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasCurrency) {
      // 10 = 1 << 3 | 2 writes currency as a length-delimited UTF-8 string.
      output.WriteRawTag(10);
      output.WriteString(Currency);
    }
    if (HasCashBalance) {
      // 17 = 2 << 3 | 1 is the fixed 64-bit wire type, followed by 8 bytes.
      output.WriteRawTag(17);
      output.WriteDouble(CashBalance);
    }
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasCurrency) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (HasCashBalance) {
      // One tag byte plus 8 bytes, so a set cash balance of 0.0 still costs 9 bytes while an unset
      // one costs none.
      size += 1 + 8;
    }
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangeCurrencyBalance other) {
    if (other == null) {
      return;
    }
    if (other.HasCurrency) {
      Currency = other.Currency;
    }
    if (other.HasCashBalance) {
      CashBalance = other.CashBalance;
    }
    // Attributes from other are appended after the existing ones, with no deduplication.
    extraAttributes_.Add(other.extraAttributes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags, or known numbers with another wire type, are kept so that WriteTo can
          // emit them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Currency = input.ReadString();
          break;
        }
        case 17: {
          // Assigning through CashBalance sets bit 1, so a parsed 0.0 still counts as present.
          CashBalance = input.ReadDouble();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 parses one attribute and appends it.
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

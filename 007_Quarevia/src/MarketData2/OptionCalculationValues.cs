/*
 * Carries one set of option results keyed by a uint strike contract id: a zigzag-encoded long
 * price, seven doubles and a deleted flag, each with its own presence bit. Getters fall back to
 * defaults when a bit is clear, and the writer and size code skip unset fields. MergeFrom copies
 * only present fields, and unknown tags survive a parse and rewrite in _unknownFields. Doubles are
 * compared and hashed by their bit patterns, so NaN equals NaN while 0.0 and -0.0 differ.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OptionCalculationValues : pb::IMessage<OptionCalculationValues>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OptionCalculationValues> _parser = new pb::MessageParser<OptionCalculationValues>(() => new OptionCalculationValues());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Ten presence bits, from 1 up to 512, one per field in field-number order; bit 512 belongs to
  /// deleted.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OptionCalculationValues> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 20 is this message's position in the file descriptor's message list.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OptionCalculationValues() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Every field is a value type, so copying the bits and values gives a full copy; only the
  /// unknown field set needs cloning.
  /// </summary>
  public OptionCalculationValues(OptionCalculationValues other) : this() {
    _hasBits0 = other._hasBits0;
    strikeContractId_ = other.strikeContractId_;
    scaledCoherentUnderlyingPrice_ = other.scaledCoherentUnderlyingPrice_;
    impliedVolatility_ = other.impliedVolatility_;
    theov_ = other.theov_;
    delta_ = other.delta_;
    gamma_ = other.gamma_;
    vega_ = other.vega_;
    theta_ = other.theta_;
    rho_ = other.rho_;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OptionCalculationValues Clone() {
    return new OptionCalculationValues(this);
  }

  /// <summary>Field number for the "strike_contract_id" field.</summary>
  public const int StrikeContractIdFieldNumber = 1;
  private readonly static uint StrikeContractIdDefaultValue = 0;

  private uint strikeContractId_;
  public uint StrikeContractId {
    // Unset returns 0, which is also a usable id, so code that must tell the two apart checks
    // HasStrikeContractId.
    get { if ((_hasBits0 & 1) != 0) { return strikeContractId_; } else { return StrikeContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      strikeContractId_ = value;
    }
  }
  /// <summary>Gets whether the "strike_contract_id" field is set</summary>
  public bool HasStrikeContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "strike_contract_id" field</summary>
  public void ClearStrikeContractId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "scaled_coherent_underlying_price" field.</summary>
  public const int ScaledCoherentUnderlyingPriceFieldNumber = 2;
  private readonly static long ScaledCoherentUnderlyingPriceDefaultValue = 0L;

  private long scaledCoherentUnderlyingPrice_;
  public long ScaledCoherentUnderlyingPrice {
    // The stored long is written with sint64 zigzag encoding (see InternalWriteTo), so negative
    // values stay short on the wire.
    get { if ((_hasBits0 & 2) != 0) { return scaledCoherentUnderlyingPrice_; } else { return ScaledCoherentUnderlyingPriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      scaledCoherentUnderlyingPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_coherent_underlying_price" field is set</summary>
  public bool HasScaledCoherentUnderlyingPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "scaled_coherent_underlying_price" field</summary>
  public void ClearScaledCoherentUnderlyingPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "implied_volatility" field.</summary>
  public const int ImpliedVolatilityFieldNumber = 3;
  private readonly static double ImpliedVolatilityDefaultValue = 0D;

  private double impliedVolatility_;
  public double ImpliedVolatility {
    // Once set, the value is kept and written even if it is 0 or NaN; presence comes only from bit
    // 4.
    get { if ((_hasBits0 & 4) != 0) { return impliedVolatility_; } else { return ImpliedVolatilityDefaultValue; } }
    set {
      _hasBits0 |= 4;
      impliedVolatility_ = value;
    }
  }
  /// <summary>Gets whether the "implied_volatility" field is set</summary>
  public bool HasImpliedVolatility {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "implied_volatility" field</summary>
  public void ClearImpliedVolatility() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "theov" field.</summary>
  public const int TheovFieldNumber = 4;
  private readonly static double TheovDefaultValue = 0D;

  private double theov_;
  public double Theov {
    // Like the other doubles, unset returns 0.0, which matches an explicit 0.0 through the getter.
    get { if ((_hasBits0 & 8) != 0) { return theov_; } else { return TheovDefaultValue; } }
    set {
      _hasBits0 |= 8;
      theov_ = value;
    }
  }
  /// <summary>Gets whether the "theov" field is set</summary>
  public bool HasTheov {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "theov" field</summary>
  public void ClearTheov() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "delta" field.</summary>
  public const int DeltaFieldNumber = 5;
  private readonly static double DeltaDefaultValue = 0D;

  private double delta_;
  public double Delta {
    get { if ((_hasBits0 & 16) != 0) { return delta_; } else { return DeltaDefaultValue; } }
    set {
      _hasBits0 |= 16;
      delta_ = value;
    }
  }
  /// <summary>Gets whether the "delta" field is set</summary>
  public bool HasDelta {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "delta" field</summary>
  public void ClearDelta() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "gamma" field.</summary>
  public const int GammaFieldNumber = 6;
  private readonly static double GammaDefaultValue = 0D;

  private double gamma_;
  public double Gamma {
    get { if ((_hasBits0 & 32) != 0) { return gamma_; } else { return GammaDefaultValue; } }
    set {
      _hasBits0 |= 32;
      gamma_ = value;
    }
  }
  /// <summary>Gets whether the "gamma" field is set</summary>
  public bool HasGamma {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "gamma" field</summary>
  public void ClearGamma() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "vega" field.</summary>
  public const int VegaFieldNumber = 7;
  private readonly static double VegaDefaultValue = 0D;

  private double vega_;
  public double Vega {
    get { if ((_hasBits0 & 64) != 0) { return vega_; } else { return VegaDefaultValue; } }
    set {
      _hasBits0 |= 64;
      vega_ = value;
    }
  }
  /// <summary>Gets whether the "vega" field is set</summary>
  public bool HasVega {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "vega" field</summary>
  public void ClearVega() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "theta" field.</summary>
  public const int ThetaFieldNumber = 8;
  private readonly static double ThetaDefaultValue = 0D;

  private double theta_;
  public double Theta {
    get { if ((_hasBits0 & 128) != 0) { return theta_; } else { return ThetaDefaultValue; } }
    set {
      _hasBits0 |= 128;
      theta_ = value;
    }
  }
  /// <summary>Gets whether the "theta" field is set</summary>
  public bool HasTheta {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "theta" field</summary>
  public void ClearTheta() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "rho" field.</summary>
  public const int RhoFieldNumber = 9;
  private readonly static double RhoDefaultValue = 0D;

  private double rho_;
  public double Rho {
    get { if ((_hasBits0 & 256) != 0) { return rho_; } else { return RhoDefaultValue; } }
    set {
      _hasBits0 |= 256;
      rho_ = value;
    }
  }
  /// <summary>Gets whether the "rho" field is set</summary>
  public bool HasRho {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "rho" field</summary>
  public void ClearRho() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 10;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Unset reads as false, the same as an explicit false; HasDeleted is the only way to tell them
    // apart.
    get { if ((_hasBits0 & 512) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 512;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~512;
  }

  public override bool Equals(object other) {
    return Equals(other as OptionCalculationValues);
  }

  public bool Equals(OptionCalculationValues other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equality goes through the getters, so presence itself is not compared: an unset field and a
    // field set to its default match.
    if (StrikeContractId != other.StrikeContractId) return false;
    if (ScaledCoherentUnderlyingPrice != other.ScaledCoherentUnderlyingPrice) return false;
    // Bitwise comparison: two NaNs with the same bits are equal, and 0.0 differs from -0.0, unlike
    // with the == operator.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ImpliedVolatility, other.ImpliedVolatility)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Theov, other.Theov)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Delta, other.Delta)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Gamma, other.Gamma)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Vega, other.Vega)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Theta, other.Theta)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rho, other.Rho)) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashing skips absent fields. Defaults hash to 0 (0u, 0L, false, and 0.0 whose bits are all
    // zero), so an explicit default leaves the hash as if the field were unset.
    if (HasStrikeContractId) hash ^= StrikeContractId.GetHashCode();
    if (HasScaledCoherentUnderlyingPrice) hash ^= ScaledCoherentUnderlyingPrice.GetHashCode();
    if (HasImpliedVolatility) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ImpliedVolatility);
    if (HasTheov) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Theov);
    if (HasDelta) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Delta);
    if (HasGamma) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Gamma);
    if (HasVega) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Vega);
    if (HasTheta) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Theta);
    if (HasRho) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rho);
    if (HasDeleted) hash ^= Deleted.GetHashCode();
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
    if (HasStrikeContractId) {
      // Tags pack the field number and wire type. 8 is field 1 as a varint, 16 is field 2 as a
      // zigzag varint, 25 = 3<<3|1 marks a fixed 64-bit double, and 80 is field 10 as a varint for
      // the bool.
      output.WriteRawTag(8);
      output.WriteUInt32(StrikeContractId);
    }
    if (HasScaledCoherentUnderlyingPrice) {
      output.WriteRawTag(16);
      // Zigzag maps -1 to 1 and 1 to 2, so -1 takes one byte instead of the ten a plain negative
      // varint would need.
      output.WriteSInt64(ScaledCoherentUnderlyingPrice);
    }
    if (HasImpliedVolatility) {
      output.WriteRawTag(25);
      output.WriteDouble(ImpliedVolatility);
    }
    if (HasTheov) {
      output.WriteRawTag(33);
      output.WriteDouble(Theov);
    }
    if (HasDelta) {
      output.WriteRawTag(41);
      output.WriteDouble(Delta);
    }
    if (HasGamma) {
      output.WriteRawTag(49);
      output.WriteDouble(Gamma);
    }
    if (HasVega) {
      output.WriteRawTag(57);
      output.WriteDouble(Vega);
    }
    if (HasTheta) {
      output.WriteRawTag(65);
      output.WriteDouble(Theta);
    }
    if (HasRho) {
      output.WriteRawTag(73);
      output.WriteDouble(Rho);
    }
    if (HasDeleted) {
      output.WriteRawTag(80);
      // The bool goes out as a one-byte varint, 0 or 1.
      output.WriteBool(Deleted);
    }
    // Unknown fields are written last, after all known ones, whatever their field numbers are.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasStrikeContractId) {
      // One byte of tag plus the varint size. For example, id 200 needs two varint bytes, so 3 in
      // all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StrikeContractId);
    }
    if (HasScaledCoherentUnderlyingPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledCoherentUnderlyingPrice);
    }
    if (HasImpliedVolatility) {
      // A double always costs a one-byte tag plus eight fixed bytes, whatever its value.
      size += 1 + 8;
    }
    if (HasTheov) {
      size += 1 + 8;
    }
    if (HasDelta) {
      size += 1 + 8;
    }
    if (HasGamma) {
      size += 1 + 8;
    }
    if (HasVega) {
      size += 1 + 8;
    }
    if (HasTheta) {
      size += 1 + 8;
    }
    if (HasRho) {
      size += 1 + 8;
    }
    if (HasDeleted) {
      // A one-byte tag plus one byte for the bool.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Each field present in other overwrites the one here, while absent fields leave this message's
  /// values and bits alone. A null other does nothing.
  /// </summary>
  public void MergeFrom(OptionCalculationValues other) {
    if (other == null) {
      return;
    }
    if (other.HasStrikeContractId) {
      StrikeContractId = other.StrikeContractId;
    }
    if (other.HasScaledCoherentUnderlyingPrice) {
      ScaledCoherentUnderlyingPrice = other.ScaledCoherentUnderlyingPrice;
    }
    if (other.HasImpliedVolatility) {
      ImpliedVolatility = other.ImpliedVolatility;
    }
    if (other.HasTheov) {
      Theov = other.Theov;
    }
    if (other.HasDelta) {
      Delta = other.Delta;
    }
    if (other.HasGamma) {
      Gamma = other.Gamma;
    }
    if (other.HasVega) {
      Vega = other.Vega;
    }
    if (other.HasTheta) {
      Theta = other.Theta;
    }
    if (other.HasRho) {
      Rho = other.Rho;
    }
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Parses until ReadTag yields 0; a field that repeats in the input keeps only its last value.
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
          // Any tag not listed is stored as unknown rather than rejected. This includes a known
          // field number with an unexpected wire type, such as field 3 sent as a varint (tag 24).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          StrikeContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          // ReadSInt64 undoes the zigzag step the writer applied.
          ScaledCoherentUnderlyingPrice = input.ReadSInt64();
          break;
        }
        case 25: {
          // Case 25 only matches a fixed64 double, so the same field arriving under another wire
          // type goes to the default branch.
          ImpliedVolatility = input.ReadDouble();
          break;
        }
        case 33: {
          Theov = input.ReadDouble();
          break;
        }
        case 41: {
          Delta = input.ReadDouble();
          break;
        }
        case 49: {
          Gamma = input.ReadDouble();
          break;
        }
        case 57: {
          Vega = input.ReadDouble();
          break;
        }
        case 65: {
          Theta = input.ReadDouble();
          break;
        }
        case 73: {
          Rho = input.ReadDouble();
          break;
        }
        case 80: {
          // Any nonzero varint reads as true.
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

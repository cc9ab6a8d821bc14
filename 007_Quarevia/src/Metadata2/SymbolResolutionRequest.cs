/*
 * Carries a symbol lookup request made of five optional strings: symbol, preferred types,
 * preferred countries, a resolution dialect id and a preferred metadata dialect id. It implements
 * the protobuf message contract for them, including extensions. A non-null backing field marks a
 * string as present, so the getters return an empty string for unset fields while HasX tells the
 * two cases apart. Parsing fills the fields by tag and sends any other tag first to the extension
 * set, then to the unknown-field set. Writing emits the fields, then the extensions, then the
 * unknown fields. The extension accessors at the end delegate to ExtensionSet and pass _extensions
 * by reference, because it starts null and the helpers may allocate or replace it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SymbolResolutionRequest : pb::IExtendableMessage<SymbolResolutionRequest>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser; its factory builds an empty request that parsing then fills.
  /// </summary>
  private static readonly pb::MessageParser<SymbolResolutionRequest> _parser = new pb::MessageParser<SymbolResolutionRequest>(() => new SymbolResolutionRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Stays null until an extension is set, merged or parsed.
  /// </summary>
  private pb::ExtensionSet<SymbolResolutionRequest> _extensions;
  private pb::ExtensionSet<SymbolResolutionRequest> _Extensions { get { return _extensions; } }
  public static pb::MessageParser<SymbolResolutionRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the message at index 0 of the Metadata2 file descriptor's message list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SymbolResolutionRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are immutable, so copying their references is enough, while the extension and
  /// unknown-field sets each get their own Clone so later edits do not cross between requests.
  /// </summary>
  public SymbolResolutionRequest(SymbolResolutionRequest other) : this() {
    symbol_ = other.symbol_;
    preferredTypes_ = other.preferredTypes_;
    preferredCountries_ = other.preferredCountries_;
    resolutionDialectId_ = other.resolutionDialectId_;
    preferredMetadataDialectId_ = other.preferredMetadataDialectId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  public SymbolResolutionRequest Clone() {
    return new SymbolResolutionRequest(this);
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 1;
  /// <summary>
  /// Returned while symbol_ is null but never stored, so reading Symbol leaves HasSymbol false.
  /// </summary>
  private readonly static string SymbolDefaultValue = "";

  private string symbol_;
  public string Symbol {
    get { return symbol_ ?? SymbolDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException, so ClearSymbol is the way to unset the
      // field; an empty string counts as present and is written.
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "symbol" field is set</summary>
  public bool HasSymbol {
    get { return symbol_ != null; }
  }
  /// <summary>Clears the value of the "symbol" field</summary>
  public void ClearSymbol() {
    // Null is the absent state, so clearing only drops the reference.
    symbol_ = null;
  }

  /// <summary>Field number for the "preferred_types" field.</summary>
  public const int PreferredTypesFieldNumber = 2;
  private readonly static string PreferredTypesDefaultValue = "";

  private string preferredTypes_;
  public string PreferredTypes {
    get { return preferredTypes_ ?? PreferredTypesDefaultValue; }
    set {
      // Follows the same rule as Symbol: null throws, and an empty string marks the field present.
      preferredTypes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "preferred_types" field is set</summary>
  public bool HasPreferredTypes {
    get { return preferredTypes_ != null; }
  }
  /// <summary>Clears the value of the "preferred_types" field</summary>
  public void ClearPreferredTypes() {
    preferredTypes_ = null;
  }

  /// <summary>Field number for the "preferred_countries" field.</summary>
  public const int PreferredCountriesFieldNumber = 3;
  private readonly static string PreferredCountriesDefaultValue = "";

  private string preferredCountries_;
  public string PreferredCountries {
    get { return preferredCountries_ ?? PreferredCountriesDefaultValue; }
    set {
      preferredCountries_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "preferred_countries" field is set</summary>
  public bool HasPreferredCountries {
    get { return preferredCountries_ != null; }
  }
  /// <summary>Clears the value of the "preferred_countries" field</summary>
  public void ClearPreferredCountries() {
    preferredCountries_ = null;
  }

  /// <summary>Field number for the "resolution_dialect_id" field.</summary>
  public const int ResolutionDialectIdFieldNumber = 4;
  private readonly static string ResolutionDialectIdDefaultValue = "";

  private string resolutionDialectId_;
  public string ResolutionDialectId {
    get { return resolutionDialectId_ ?? ResolutionDialectIdDefaultValue; }
    set {
      resolutionDialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "resolution_dialect_id" field is set</summary>
  public bool HasResolutionDialectId {
    get { return resolutionDialectId_ != null; }
  }
  /// <summary>Clears the value of the "resolution_dialect_id" field</summary>
  public void ClearResolutionDialectId() {
    resolutionDialectId_ = null;
  }

  /// <summary>Field number for the "preferred_metadata_dialect_id" field.</summary>
  public const int PreferredMetadataDialectIdFieldNumber = 5;
  private readonly static string PreferredMetadataDialectIdDefaultValue = "";

  private string preferredMetadataDialectId_;
  public string PreferredMetadataDialectId {
    get { return preferredMetadataDialectId_ ?? PreferredMetadataDialectIdDefaultValue; }
    set {
      preferredMetadataDialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "preferred_metadata_dialect_id" field is set</summary>
  public bool HasPreferredMetadataDialectId {
    get { return preferredMetadataDialectId_ != null; }
  }
  /// <summary>Clears the value of the "preferred_metadata_dialect_id" field</summary>
  public void ClearPreferredMetadataDialectId() {
    preferredMetadataDialectId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as SymbolResolutionRequest);
  }

  public bool Equals(SymbolResolutionRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters with ordinal ==, so an unset field and an empty string compare
    // equal.
    if (Symbol != other.Symbol) return false;
    if (PreferredTypes != other.PreferredTypes) return false;
    if (PreferredCountries != other.PreferredCountries) return false;
    if (ResolutionDialectId != other.ResolutionDialectId) return false;
    if (PreferredMetadataDialectId != other.PreferredMetadataDialectId) return false;
    // This two-argument call is the static object.Equals, so two requests with no extension set,
    // both null, count as equal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are mixed into the hash, which starts at 1.
    if (HasSymbol) hash ^= Symbol.GetHashCode();
    if (HasPreferredTypes) hash ^= PreferredTypes.GetHashCode();
    if (HasPreferredCountries) hash ^= PreferredCountries.GetHashCode();
    if (HasResolutionDialectId) hash ^= ResolutionDialectId.GetHashCode();
    if (HasPreferredMetadataDialectId) hash ^= PreferredMetadataDialectId.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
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
    // Fields are written in field-number order, each as a one-byte tag followed by a
    // length-prefixed UTF-8 string.
    if (HasSymbol) {
      // Tag 10 is (1 << 3) | 2, field 1 with wire type 2; tags 18, 26, 34 and 42 apply the same
      // formula to fields 2 to 5.
      output.WriteRawTag(10);
      output.WriteString(Symbol);
    }
    if (HasPreferredTypes) {
      output.WriteRawTag(18);
      output.WriteString(PreferredTypes);
    }
    if (HasPreferredCountries) {
      output.WriteRawTag(26);
      output.WriteString(PreferredCountries);
    }
    if (HasResolutionDialectId) {
      output.WriteRawTag(34);
      output.WriteString(ResolutionDialectId);
    }
    if (HasPreferredMetadataDialectId) {
      output.WriteRawTag(42);
      output.WriteString(PreferredMetadataDialectId);
    }
    // Extensions come after the declared fields, and unknown fields come last.
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSymbol) {
      // One tag byte plus the length varint and the UTF-8 bytes; for Symbol "XY" that is 1 + 1 + 2
      // = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (HasPreferredTypes) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PreferredTypes);
    }
    if (HasPreferredCountries) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PreferredCountries);
    }
    if (HasResolutionDialectId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ResolutionDialectId);
    }
    if (HasPreferredMetadataDialectId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PreferredMetadataDialectId);
    }
    // The extension set measures its own entries, tags included.
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Each string is copied only when present on the other request, so an unset field there leaves
  /// this one unchanged, while a present empty string does overwrite it.
  /// </summary>
  public void MergeFrom(SymbolResolutionRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasSymbol) {
      Symbol = other.Symbol;
    }
    if (other.HasPreferredTypes) {
      PreferredTypes = other.PreferredTypes;
    }
    if (other.HasPreferredCountries) {
      PreferredCountries = other.PreferredCountries;
    }
    if (other.HasResolutionDialectId) {
      ResolutionDialectId = other.ResolutionDialectId;
    }
    if (other.HasPreferredMetadataDialectId) {
      PreferredMetadataDialectId = other.PreferredMetadataDialectId;
    }
    // Passed by reference so the helper can create _extensions when this request has none yet.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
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
          // A tag outside the five fields is first offered to the extension set, which takes it
          // only if the parser's extension registry knows it; any tag it does not take goes to the
          // unknown fields.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 10: {
          // A repeated field overwrites, so the last value on the wire wins; the same holds for
          // the four cases below.
          Symbol = input.ReadString();
          break;
        }
        case 18: {
          PreferredTypes = input.ReadString();
          break;
        }
        case 26: {
          PreferredCountries = input.ReadString();
          break;
        }
        case 34: {
          ResolutionDialectId = input.ReadString();
          break;
        }
        case 42: {
          PreferredMetadataDialectId = input.ReadString();
          break;
        }
      }
    }
  }

  public TValue GetExtension<TValue>(pb::Extension<SymbolResolutionRequest, TValue> extension) {
    // For a singular extension that was never set, this returns the extension's default value.
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<SymbolResolutionRequest, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<SymbolResolutionRequest, TValue> extension) {
    // Creates and stores an empty repeated field when none exists, so items added to the returned
    // list stay with this request.
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<SymbolResolutionRequest, TValue> extension, TValue value) {
    // Stores the value in the extension set, creating the set first if this request has none.
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<SymbolResolutionRequest, TValue> extension) {
    // Reports presence only for singular extensions.
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::Extension<SymbolResolutionRequest, TValue> extension) {
    // Removes the extension's entry, if one exists, from the set.
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<SymbolResolutionRequest, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

}

#endregion Designer generated code

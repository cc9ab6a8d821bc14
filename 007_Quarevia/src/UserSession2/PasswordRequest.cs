/*
 * Holds one message made of a request id, a password type number, three prompt strings, a list of
 * Encoding messages and two flags, and reads and writes it in the protocol buffers binary format.
 * Presence of the four number and bool fields is tracked by bits in _hasBits0, and presence of the
 * strings by whether their backing field is null. Parsing enters through
 * MergeFrom(CodedInputStream), which reaches InternalMergeFrom; it dispatches on each tag and
 * assigns through the property setters, so presence gets marked. Writing enters through WriteTo,
 * which reaches InternalWriteTo and emits only present fields; CalculateSize must count those same
 * bytes. Fields the parser does not recognize are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed partial class PasswordRequest : pb::IMessage<PasswordRequest>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser for the type; its factory builds a fresh empty PasswordRequest for each
    /// parse, which is then filled through the merge path below.
    /// </summary>
    private static readonly pb::MessageParser<PasswordRequest> _parser = new pb::MessageParser<PasswordRequest>(() => new PasswordRequest());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the four non-string scalar fields: bit 1 is RequestId, 2 is PasswordType,
    /// 4 is CanStorePassword and 8 is PasswordIsStored. A clear bit makes the getter return the
    /// default even if the backing field still holds an old value.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PasswordRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 picks this message's entry from the file descriptor's list of message types, so it
      // must match the position of the message in that list.
      get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PasswordRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PasswordRequest(PasswordRequest other) : this() {
      // Copying the mask along with the backing fields keeps presence identical, so an unset field
      // stays unset in the copy rather than becoming an explicit zero.
      _hasBits0 = other._hasBits0;
      requestId_ = other.requestId_;
      passwordType_ = other.passwordType_;
      userPromptType_ = other.userPromptType_;
      userPromptTypeAlt_ = other.userPromptTypeAlt_;
      userPrompt_ = other.userPrompt_;
      // The list is cloned rather than shared, so adding to or removing from the copy's Encodings
      // leaves the source's list unchanged; the strings above can be shared because they are
      // immutable.
      encodings_ = other.encodings_.Clone();
      canStorePassword_ = other.canStorePassword_;
      passwordIsStored_ = other.passwordIsStored_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PasswordRequest Clone() {
      return new PasswordRequest(this);
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 1;
    private readonly static uint RequestIdDefaultValue = 0;

    private uint requestId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint RequestId {
      // Example: after ClearRequestId, requestId_ may still hold 42, but bit 1 is off, so this
      // returns 0.
      get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        requestId_ = value;
      }
    }
    /// <summary>Gets whether the "request_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRequestId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "request_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequestId() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "password_type" field.</summary>
    public const int PasswordTypeFieldNumber = 2;
    private readonly static uint PasswordTypeDefaultValue = 0;

    private uint passwordType_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint PasswordType {
      get { if ((_hasBits0 & 2) != 0) { return passwordType_; } else { return PasswordTypeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        passwordType_ = value;
      }
    }
    /// <summary>Gets whether the "password_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPasswordType {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "password_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPasswordType() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "user_prompt_type" field.</summary>
    public const int UserPromptTypeFieldNumber = 3;
    private readonly static string UserPromptTypeDefaultValue = "";

    private string userPromptType_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UserPromptType {
      get { return userPromptType_ ?? UserPromptTypeDefaultValue; }
      set {
        // Null is rejected with an exception instead of meaning unset; call ClearUserPromptType to
        // remove the value. Assigning an empty string still counts as set.
        userPromptType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "user_prompt_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUserPromptType {
      // Presence for string fields is the null state of the backing field, not a bit in _hasBits0.
      get { return userPromptType_ != null; }
    }
    /// <summary>Clears the value of the "user_prompt_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUserPromptType() {
      userPromptType_ = null;
    }

    /// <summary>Field number for the "user_prompt_type_alt" field.</summary>
    public const int UserPromptTypeAltFieldNumber = 4;
    private readonly static string UserPromptTypeAltDefaultValue = "";

    private string userPromptTypeAlt_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UserPromptTypeAlt {
      get { return userPromptTypeAlt_ ?? UserPromptTypeAltDefaultValue; }
      set {
        userPromptTypeAlt_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "user_prompt_type_alt" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUserPromptTypeAlt {
      get { return userPromptTypeAlt_ != null; }
    }
    /// <summary>Clears the value of the "user_prompt_type_alt" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUserPromptTypeAlt() {
      userPromptTypeAlt_ = null;
    }

    /// <summary>Field number for the "user_prompt" field.</summary>
    public const int UserPromptFieldNumber = 5;
    private readonly static string UserPromptDefaultValue = "";

    private string userPrompt_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UserPrompt {
      get { return userPrompt_ ?? UserPromptDefaultValue; }
      set {
        userPrompt_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "user_prompt" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUserPrompt {
      get { return userPrompt_ != null; }
    }
    /// <summary>Clears the value of the "user_prompt" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUserPrompt() {
      userPrompt_ = null;
    }

    /// <summary>Field number for the "encodings" field.</summary>
    public const int EncodingsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2 (length-delimited), and it is written once in front of
    /// each Encoding element.
    /// </summary>
    private static readonly pb::FieldCodec<Encoding> _repeated_encodings_codec
        = pb::FieldCodec.ForMessage(50, Encoding.Parser);
    /// <summary>
    /// Readonly and created up front, so Encodings is never null; callers change its contents
    /// rather than replace it.
    /// </summary>
    private readonly pbc::RepeatedField<Encoding> encodings_ = new pbc::RepeatedField<Encoding>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<Encoding> Encodings {
      get { return encodings_; }
    }

    /// <summary>Field number for the "can_store_password" field.</summary>
    public const int CanStorePasswordFieldNumber = 7;
    private readonly static bool CanStorePasswordDefaultValue = false;

    private bool canStorePassword_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CanStorePassword {
      get { if ((_hasBits0 & 4) != 0) { return canStorePassword_; } else { return CanStorePasswordDefaultValue; } }
      set {
        _hasBits0 |= 4;
        canStorePassword_ = value;
      }
    }
    /// <summary>Gets whether the "can_store_password" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCanStorePassword {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "can_store_password" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCanStorePassword() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "password_is_stored" field.</summary>
    public const int PasswordIsStoredFieldNumber = 8;
    private readonly static bool PasswordIsStoredDefaultValue = false;

    private bool passwordIsStored_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool PasswordIsStored {
      get { if ((_hasBits0 & 8) != 0) { return passwordIsStored_; } else { return PasswordIsStoredDefaultValue; } }
      set {
        _hasBits0 |= 8;
        passwordIsStored_ = value;
      }
    }
    /// <summary>Gets whether the "password_is_stored" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPasswordIsStored {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "password_is_stored" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPasswordIsStored() {
      _hasBits0 &= ~8;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a PasswordRequest, and null itself, becomes null through the cast
      // and so compares unequal.
      return Equals(other as PasswordRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PasswordRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so an unset field reads as its default here: an unset
      // RequestId and one explicitly set to 0 both compare as 0.
      if (RequestId != other.RequestId) return false;
      if (PasswordType != other.PasswordType) return false;
      // String != in C# compares contents ordinally, not references.
      if (UserPromptType != other.UserPromptType) return false;
      if (UserPromptTypeAlt != other.UserPromptTypeAlt) return false;
      if (UserPrompt != other.UserPrompt) return false;
      // RepeatedField equality compares the two lists element by element, in order.
      if(!encodings_.Equals(other.encodings_)) return false;
      if (CanStorePassword != other.CanStorePassword) return false;
      if (PasswordIsStored != other.PasswordIsStored) return false;
      // Unknown fields kept from parsing also count, so two messages with the same known fields
      // but different unrecognized data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only fields marked present are mixed in by XOR, while the list and any unknown fields
      // always contribute.
      int hash = 1;
      if (HasRequestId) hash ^= RequestId.GetHashCode();
      if (HasPasswordType) hash ^= PasswordType.GetHashCode();
      if (HasUserPromptType) hash ^= UserPromptType.GetHashCode();
      if (HasUserPromptTypeAlt) hash ^= UserPromptTypeAlt.GetHashCode();
      if (HasUserPrompt) hash ^= UserPrompt.GetHashCode();
      hash ^= encodings_.GetHashCode();
      if (HasCanStorePassword) hash ^= CanStorePassword.GetHashCode();
      if (HasPasswordIsStored) hash ^= PasswordIsStored.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for debugging; the DebuggerDisplay attribute on the class
      // shows the same text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based InternalWriteTo below through the output stream.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each raw tag is the field number shifted left by three, with the wire type in the low
      // three bits: 8 is field 1 as a varint, 26 is field 3 length-delimited, 64 is field 8 as a
      // varint. Fields go out in field-number order.
      if (HasRequestId) {
        output.WriteRawTag(8);
        output.WriteUInt32(RequestId);
      }
      if (HasPasswordType) {
        output.WriteRawTag(16);
        output.WriteUInt32(PasswordType);
      }
      if (HasUserPromptType) {
        output.WriteRawTag(26);
        output.WriteString(UserPromptType);
      }
      if (HasUserPromptTypeAlt) {
        output.WriteRawTag(34);
        output.WriteString(UserPromptTypeAlt);
      }
      if (HasUserPrompt) {
        output.WriteRawTag(42);
        output.WriteString(UserPrompt);
      }
      // Writes nothing for an empty list; otherwise each element gets its own tag 50 and length
      // prefix.
      encodings_.WriteTo(ref output, _repeated_encodings_codec);
      if (HasCanStorePassword) {
        output.WriteRawTag(56);
        output.WriteBool(CanStorePassword);
      }
      if (HasPasswordIsStored) {
        output.WriteRawTag(64);
        output.WriteBool(PasswordIsStored);
      }
      // Unrecognized fields are written after the known ones, so a parse followed by a write keeps
      // them.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree with InternalWriteTo byte for byte, since this count is used for length
      // prefixes and buffer sizes.
      int size = 0;
      if (HasRequestId) {
        // The leading 1 is the tag byte, since field numbers 1 to 15 fit in a one-byte tag.
        // Example: a RequestId of 300 takes two varint bytes, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
      }
      if (HasPasswordType) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PasswordType);
      }
      if (HasUserPromptType) {
        // ComputeStringSize includes the length prefix: a 5-character ASCII prompt costs 1 length
        // byte plus 5 UTF-8 bytes, so 7 bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserPromptType);
      }
      if (HasUserPromptTypeAlt) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserPromptTypeAlt);
      }
      if (HasUserPrompt) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserPrompt);
      }
      size += encodings_.CalculateSize(_repeated_encodings_codec);
      if (HasCanStorePassword) {
        // A bool is a one-byte varint, so tag plus value is always 2 bytes.
        size += 1 + 1;
      }
      if (HasPasswordIsStored) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PasswordRequest other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this message; fields absent there leave the current
      // values alone.
      if (other.HasRequestId) {
        RequestId = other.RequestId;
      }
      if (other.HasPasswordType) {
        PasswordType = other.PasswordType;
      }
      if (other.HasUserPromptType) {
        UserPromptType = other.UserPromptType;
      }
      if (other.HasUserPromptTypeAlt) {
        UserPromptTypeAlt = other.UserPromptTypeAlt;
      }
      if (other.HasUserPrompt) {
        UserPrompt = other.UserPrompt;
      }
      // The list is appended to, not replaced: merging a message with two encodings into one
      // holding three leaves five.
      encodings_.Add(other.encodings_);
      if (other.HasCanStorePassword) {
        CanStorePassword = other.CanStorePassword;
      }
      if (other.HasPasswordIsStored) {
        PasswordIsStored = other.PasswordIsStored;
      }
      // Copes with null on either side, creating or extending this message's unknown-field set as
      // needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to InternalMergeFrom below; the values read are merged into whatever this
      // message already holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 ends the loop; ReadTag returns 0 at the end of the input or of the current
      // length limit.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is an end-group marker; returning here leaves it for the enclosing group
        // reader to check.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Unrecognized tags are kept rather than dropped, and so is a known field number that
            // arrives with an unexpected wire type, since the switch matches the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Going through the property setter marks bit 1 as present even when the value read is
            // 0.
            RequestId = input.ReadUInt32();
            break;
          }
          case 16: {
            PasswordType = input.ReadUInt32();
            break;
          }
          case 26: {
            // A later occurrence of the same field replaces the earlier one, so the last value in
            // the input wins.
            UserPromptType = input.ReadString();
            break;
          }
          case 34: {
            UserPromptTypeAlt = input.ReadString();
            break;
          }
          case 42: {
            UserPrompt = input.ReadString();
            break;
          }
          case 50: {
            // Each occurrence appends one more Encoding, read from its own length-delimited block.
            encodings_.AddEntriesFrom(ref input, _repeated_encodings_codec);
            break;
          }
          case 56: {
            CanStorePassword = input.ReadBool();
            break;
          }
          case 64: {
            PasswordIsStored = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PasswordRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Named password kinds, with no member for 4. The PasswordType property stores a raw uint,
      /// and nothing in this file converts between the two.
      /// </summary>
      public enum PasswordType {
        [pbr::OriginalName("PASSWORD_TYPE_STATIC")] Static = 1,
        [pbr::OriginalName("PASSWORD_TYPE_ONE_TIME")] OneTime = 2,
        [pbr::OriginalName("PASSWORD_TYPE_NEW_STATIC")] NewStatic = 3,
        [pbr::OriginalName("PASSWORD_TYPE_TEXT")] Text = 5,
      }

    }
    #endregion

  }

}

#endregion Designer generated code

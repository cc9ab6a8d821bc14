/*
 * Holds a single optional string, session_token, together with the members Google.Protobuf uses to
 * parse, merge, compare, size and write it. With no numeric fields there is no has-bits field:
 * presence is whether sessionToken_ is non-null, and the getter returns an empty string when it is
 * null. Parser and MergeFrom(CodedInputStream) lead to InternalMergeFrom, and WriteTo leads to
 * InternalWriteTo. Unrecognised fields survive in _unknownFields and are written back after the
 * token.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UserSessionStateRequest : pb::IMessage<UserSessionStateRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<UserSessionStateRequest> _parser = new pb::MessageParser<UserSessionStateRequest>(() => new UserSessionStateRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<UserSessionStateRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 22 is this message's position in the UserSession2Reflection descriptor's message list.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[22]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UserSessionStateRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public UserSessionStateRequest(UserSessionStateRequest other) : this() {
    // Strings are immutable, so sharing the reference gives the copy the same token without
    // coupling later changes.
    sessionToken_ = other.sessionToken_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public UserSessionStateRequest Clone() {
    return new UserSessionStateRequest(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private readonly static string SessionTokenDefaultValue = "";

  private string sessionToken_;
  public string SessionToken {
    // Falls back to the empty string when unset. HasSessionToken is the only way to distinguish
    // that case from an explicit empty value.
    get { return sessionToken_ ?? SessionTokenDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException. ClearSessionToken is the way to unset the
      // field.
      sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "session_token" field is set</summary>
  public bool HasSessionToken {
    get { return sessionToken_ != null; }
  }
  /// <summary>Clears the value of the "session_token" field</summary>
  public void ClearSessionToken() {
    sessionToken_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as UserSessionStateRequest);
  }

  public bool Equals(UserSessionStateRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares the getter values by ordinal string equality and then the preserved unknown fields.
    if (SessionToken != other.SessionToken) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSessionToken) hash ^= SessionToken.GetHashCode();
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
    if (HasSessionToken) {
      // Tag 10 is (1 << 3) | 2, length-delimited for field 1.
      output.WriteRawTag(10);
      output.WriteString(SessionToken);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSessionToken) {
      // One tag byte plus a length prefix plus the UTF-8 bytes. A 20-character ASCII token gives 1
      // + 1 + 20 = 22.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionToken);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UserSessionStateRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasSessionToken) {
      // Copies only a present token, so a request with no token never wipes one already set here.
      SessionToken = other.SessionToken;
    }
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
          // Fields this schema does not know, or field 1 with another wire type, are kept rather
          // than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 replaces the token, so the last one on the wire wins.
          SessionToken = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

/*
 * Carries a destination that is either an ApplePushNotif or a GooglePushNotif message, never both,
 * as a protobuf oneof. A single object field, destination_, holds whichever message is active, and
 * destinationCase_ records which one it is. The accessors, copy constructor, equality, hashing,
 * writing, sizing and both MergeFrom paths all branch on that case. Setting either property
 * replaces the other, and setting null or calling ClearDestination returns to None.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class UpdateDestinationExpirationTimeRequest : pb::IMessage<UpdateDestinationExpirationTimeRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<UpdateDestinationExpirationTimeRequest> _parser = new pb::MessageParser<UpdateDestinationExpirationTimeRequest>(() => new UpdateDestinationExpirationTimeRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<UpdateDestinationExpirationTimeRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[34]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public UpdateDestinationExpirationTimeRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public UpdateDestinationExpirationTimeRequest(UpdateDestinationExpirationTimeRequest other) : this() {
    // The active submessage is deep-cloned, so the copy and the source share no mutable message.
    // With None, nothing is copied and the case stays None.
    switch (other.DestinationCase) {
      case DestinationOneofCase.ApplePushNotif:
        ApplePushNotif = other.ApplePushNotif.Clone();
        break;
      case DestinationOneofCase.GooglePushNotif:
        GooglePushNotif = other.GooglePushNotif.Clone();
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public UpdateDestinationExpirationTimeRequest Clone() {
    return new UpdateDestinationExpirationTimeRequest(this);
  }

  /// <summary>Field number for the "apple_push_notif" field.</summary>
  public const int ApplePushNotifFieldNumber = 1;
  public global::Shared1.ApplePushNotif ApplePushNotif {
    get { return destinationCase_ == DestinationOneofCase.ApplePushNotif ? (global::Shared1.ApplePushNotif) destination_ : null; }
    set {
      // Both destinations share destination_, so this assignment discards any GooglePushNotif held
      // before. Assigning null leaves the case at None.
      destination_ = value;
      destinationCase_ = value == null ? DestinationOneofCase.None : DestinationOneofCase.ApplePushNotif;
    }
  }

  /// <summary>Field number for the "google_push_notif" field.</summary>
  public const int GooglePushNotifFieldNumber = 2;
  public global::Shared1.GooglePushNotif GooglePushNotif {
    get { return destinationCase_ == DestinationOneofCase.GooglePushNotif ? (global::Shared1.GooglePushNotif) destination_ : null; }
    set {
      destination_ = value;
      destinationCase_ = value == null ? DestinationOneofCase.None : DestinationOneofCase.GooglePushNotif;
    }
  }

  /// <summary>
  /// Typed as object because it can hold either message type, and read only together with
  /// destinationCase_.
  /// </summary>
  private object destination_;
  /// <summary>Enum of possible cases for the "destination" oneof.</summary>
  public enum DestinationOneofCase {
    None = 0,
    /// <summary>
    /// Each case value equals its field number, 1 or 2, and 0 means no destination.
    /// </summary>
    ApplePushNotif = 1,
    GooglePushNotif = 2,
  }
  private DestinationOneofCase destinationCase_ = DestinationOneofCase.None;
  public DestinationOneofCase DestinationCase {
    get { return destinationCase_; }
  }

  public void ClearDestination() {
    destinationCase_ = DestinationOneofCase.None;
    destination_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as UpdateDestinationExpirationTimeRequest);
  }

  public bool Equals(UpdateDestinationExpirationTimeRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The accessors return null for an inactive case, and object.Equals treats two nulls as equal.
    // Requests with different active destinations therefore fail here or at the case check below.
    if (!object.Equals(ApplePushNotif, other.ApplePushNotif)) return false;
    if (!object.Equals(GooglePushNotif, other.GooglePushNotif)) return false;
    if (DestinationCase != other.DestinationCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (destinationCase_ == DestinationOneofCase.ApplePushNotif) hash ^= ApplePushNotif.GetHashCode();
    if (destinationCase_ == DestinationOneofCase.GooglePushNotif) hash ^= GooglePushNotif.GetHashCode();
    // The case number is mixed in so the hash follows which destination is active, matching the
    // case comparison in Equals.
    hash ^= (int) destinationCase_;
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
    // At most one of these two blocks runs, because destinationCase_ holds a single value. Tag 10
    // is field 1 and tag 18 is field 2, both length-delimited: (2 << 3) | 2 = 18.
    if (destinationCase_ == DestinationOneofCase.ApplePushNotif) {
      output.WriteRawTag(10);
      output.WriteMessage(ApplePushNotif);
    }
    if (destinationCase_ == DestinationOneofCase.GooglePushNotif) {
      output.WriteRawTag(18);
      output.WriteMessage(GooglePushNotif);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (destinationCase_ == DestinationOneofCase.ApplePushNotif) {
      // This is one tag byte plus the submessage's length prefix and body. A 3-byte ApplePushNotif
      // body costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApplePushNotif);
    }
    if (destinationCase_ == DestinationOneofCase.GooglePushNotif) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GooglePushNotif);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(UpdateDestinationExpirationTimeRequest other) {
    if (other == null) {
      return;
    }
    switch (other.DestinationCase) {
      case DestinationOneofCase.ApplePushNotif:
        // If this request holds the GooglePushNotif case, this getter returns null, so a new empty
        // ApplePushNotif replaces it before the merge. If both hold ApplePushNotif, the
        // submessages merge field by field.
        if (ApplePushNotif == null) {
          ApplePushNotif = new global::Shared1.ApplePushNotif();
        }
        ApplePushNotif.MergeFrom(other.ApplePushNotif);
        break;
      case DestinationOneofCase.GooglePushNotif:
        if (GooglePushNotif == null) {
          GooglePushNotif = new global::Shared1.GooglePushNotif();
        }
        GooglePushNotif.MergeFrom(other.GooglePushNotif);
        break;
    }

    // Unknown fields from both requests are combined, not replaced.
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // The fresh message is seeded with the current ApplePushNotif when that case is active.
          // Repeated field-1 entries on the wire therefore merge together, while a field-1 entry
          // after a field-2 entry replaces it.
          global::Shared1.ApplePushNotif subBuilder = new global::Shared1.ApplePushNotif();
          if (destinationCase_ == DestinationOneofCase.ApplePushNotif) {
            subBuilder.MergeFrom(ApplePushNotif);
          }
          input.ReadMessage(subBuilder);
          // Assigning through the property also sets destinationCase_, so the last destination
          // read decides the case.
          ApplePushNotif = subBuilder;
          break;
        }
        case 18: {
          // This follows the same pattern as field 1: an active GooglePushNotif is merged into,
          // and an active ApplePushNotif is dropped.
          global::Shared1.GooglePushNotif subBuilder = new global::Shared1.GooglePushNotif();
          if (destinationCase_ == DestinationOneofCase.GooglePushNotif) {
            subBuilder.MergeFrom(GooglePushNotif);
          }
          input.ReadMessage(subBuilder);
          GooglePushNotif = subBuilder;
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

/*
 * Declares a protocol buffer message with no own fields and a nested Status enum describing
 * acknowledgements, rejections and fills. The message itself keeps only unknown fields: parsing
 * puts every tag there, and writing, size, merge, equality and hash use only that set.
 * Shared1Reflection registers the message at index 6 together with its Status enum so names can be
 * resolved through reflection and JSON.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Shared1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TransactionStatus : pb::IMessage<TransactionStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TransactionStatus> _parser = new pb::MessageParser<TransactionStatus>(() => new TransactionStatus());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<TransactionStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 6 matches TransactionStatus's entry in Shared1Reflection, which also names its Status
    // enum.
    get { return global::Shared1.Shared1Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TransactionStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TransactionStatus(TransactionStatus other) : this() {
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TransactionStatus Clone() {
    return new TransactionStatus(this);
  }

  public override bool Equals(object other) {
    return Equals(other as TransactionStatus);
  }

  public bool Equals(TransactionStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Unknown fields are the only state, so they alone decide equality.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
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
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TransactionStatus other) {
    if (other == null) {
      return;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4, an end-group tag, stops reading and hands back to the group's reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Every tag is kept as an unknown field and written back later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the TransactionStatus message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Numbers are sparse (2, 3, 6, 7, 9, 10, 11) and are what travels on the wire, so existing
    /// members must not be renumbered.
    /// </summary>
    public enum Status {
      /// <summary>
      /// OriginalName records the upper-case schema name used by reflection and JSON output.
      /// </summary>
      [pbr::OriginalName("REJECTED")] Rejected = 2,
      [pbr::OriginalName("ACK_PLACE")] AckPlace = 3,
      [pbr::OriginalName("ACK_CANCEL")] AckCancel = 6,
      [pbr::OriginalName("CANCEL_REJECT")] CancelReject = 7,
      [pbr::OriginalName("ACK_MODIFY")] AckModify = 9,
      [pbr::OriginalName("MODIFY_REJECT")] ModifyReject = 10,
      [pbr::OriginalName("FILL")] Fill = 11,
    }

  }
  #endregion

}

}

#endregion Designer generated code

/*
 * Carries one optional rule flag, RestrictRuleToMainAccountsOfCoMarginGroups, as a protobuf
 * message with explicit presence. Bit 1 of _hasBits0 says whether the flag was set, and the
 * getter, Has, Clear, copying, hashing, sizing and writing all read that bit. So an unset flag and
 * one set to false both read false, yet only the set one reaches the wire. Parsing passes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which handles tag 8 and stores every other
 * tag as an unknown field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountRuleParameters : pb::IMessage<AccountRuleParameters>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; its factory creates a new empty instance for every parse.
  /// </summary>
  private static readonly pb::MessageParser<AccountRuleParameters> _parser = new pb::MessageParser<AccountRuleParameters>(() => new AccountRuleParameters());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<AccountRuleParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the descriptor at position 7 in the reflection descriptor's message list, so it
    // depends on the message order there.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountRuleParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountRuleParameters(AccountRuleParameters other) : this() {
    // Copying _hasBits0 with the value keeps the copy's presence identical, including a flag that
    // was set and then cleared.
    _hasBits0 = other._hasBits0;
    restrictRuleToMainAccountsOfCoMarginGroups_ = other.restrictRuleToMainAccountsOfCoMarginGroups_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountRuleParameters Clone() {
    return new AccountRuleParameters(this);
  }

  /// <summary>Field number for the "restrict_rule_to_main_accounts_of_co_margin_groups" field.</summary>
  public const int RestrictRuleToMainAccountsOfCoMarginGroupsFieldNumber = 1;
  private readonly static bool RestrictRuleToMainAccountsOfCoMarginGroupsDefaultValue = false;

  private bool restrictRuleToMainAccountsOfCoMarginGroups_;
  public bool RestrictRuleToMainAccountsOfCoMarginGroups {
    // Returns false when bit 1 is clear, regardless of what the backing field last held.
    get { if ((_hasBits0 & 1) != 0) { return restrictRuleToMainAccountsOfCoMarginGroups_; } else { return RestrictRuleToMainAccountsOfCoMarginGroupsDefaultValue; } }
    set {
      _hasBits0 |= 1;
      restrictRuleToMainAccountsOfCoMarginGroups_ = value;
    }
  }
  /// <summary>Gets whether the "restrict_rule_to_main_accounts_of_co_margin_groups" field is set</summary>
  public bool HasRestrictRuleToMainAccountsOfCoMarginGroups {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "restrict_rule_to_main_accounts_of_co_margin_groups" field</summary>
  public void ClearRestrictRuleToMainAccountsOfCoMarginGroups() {
    // Clears only the presence bit; the stored bool remains but is no longer visible through the
    // getter.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountRuleParameters);
  }

  public bool Equals(AccountRuleParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares the getter values, so an unset flag equals one explicitly set to false.
    if (RestrictRuleToMainAccountsOfCoMarginGroups != other.RestrictRuleToMainAccountsOfCoMarginGroups) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Consistent with Equals, because false.GetHashCode() is 0, so an explicit false hashes the
    // same as an unset flag.
    if (HasRestrictRuleToMainAccountsOfCoMarginGroups) hash ^= RestrictRuleToMainAccountsOfCoMarginGroups.GetHashCode();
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
    if (HasRestrictRuleToMainAccountsOfCoMarginGroups) {
      // Tag 8 is field 1 with varint wire type; the bool that follows is a single varint byte, 0
      // or 1.
      output.WriteRawTag(8);
      output.WriteBool(RestrictRuleToMainAccountsOfCoMarginGroups);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRestrictRuleToMainAccountsOfCoMarginGroups) {
      // Fixed size: one tag byte plus one byte for the bool, so a set flag adds 2 bytes.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountRuleParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasRestrictRuleToMainAccountsOfCoMarginGroups) {
      // Only a source that has the flag set overwrites. A set false in the source therefore
      // replaces a true here, while an unset source changes nothing.
      RestrictRuleToMainAccountsOfCoMarginGroups = other.RestrictRuleToMainAccountsOfCoMarginGroups;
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The last tag 8 read wins, and the setter marks the flag present.
          RestrictRuleToMainAccountsOfCoMarginGroups = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

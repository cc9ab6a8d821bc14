/*
 * Holds one operand as up to five optional submessages (an expression, a constant, a market
 * variable, an account variable and a study symbol) and converts it to and from the protobuf wire
 * format. Nothing in the class limits how many are set, and each non-null one is written, sized,
 * compared, hashed and merged. Parsing goes through Parser or MergeFrom(CodedInputStream), which
 * hand off to InternalMergeFrom. WriteTo hands off to InternalWriteTo. Tags with no case here are
 * kept in _unknownFields, so they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Operand : pb::IMessage<Operand>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty Operand that parsing then fills through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<Operand> _parser = new pb::MessageParser<Operand>(() => new Operand());
  /// <summary>
  /// Holds fields read under tags this class has no case for. It stays null until the first such
  /// tag arrives and is written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<Operand> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the Rules1 file descriptor, so the index
    // has to stay in step with the order of message types there.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Operand() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep copy: each non-null submessage is cloned rather than shared, so later edits to the copy
  /// never reach the original.
  /// </summary>
  public Operand(Operand other) : this() {
    expression_ = other.expression_ != null ? other.expression_.Clone() : null;
    constant_ = other.constant_ != null ? other.constant_.Clone() : null;
    marketVariable_ = other.marketVariable_ != null ? other.marketVariable_.Clone() : null;
    accountVariable_ = other.accountVariable_ != null ? other.accountVariable_.Clone() : null;
    studySymbol_ = other.studySymbol_ != null ? other.studySymbol_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Operand Clone() {
    return new Operand(this);
  }

  /// <summary>Field number for the "expression" field.</summary>
  public const int ExpressionFieldNumber = 1;
  private global::Rules1.Expression expression_;
  public global::Rules1.Expression Expression {
    get { return expression_; }
    set {
      expression_ = value;
    }
  }

  /// <summary>Field number for the "constant" field.</summary>
  public const int ConstantFieldNumber = 2;
  private global::Rules1.Constant constant_;
  public global::Rules1.Constant Constant {
    get { return constant_; }
    set {
      constant_ = value;
    }
  }

  /// <summary>Field number for the "market_variable" field.</summary>
  public const int MarketVariableFieldNumber = 3;
  private global::Rules1.MarketVariable marketVariable_;
  public global::Rules1.MarketVariable MarketVariable {
    get { return marketVariable_; }
    set {
      marketVariable_ = value;
    }
  }

  /// <summary>Field number for the "account_variable" field.</summary>
  public const int AccountVariableFieldNumber = 4;
  private global::Rules1.AccountVariable accountVariable_;
  public global::Rules1.AccountVariable AccountVariable {
    get { return accountVariable_; }
    set {
      accountVariable_ = value;
    }
  }

  /// <summary>Field number for the "study_symbol" field.</summary>
  public const int StudySymbolFieldNumber = 5;
  private global::Rules1.StudySymbol studySymbol_;
  public global::Rules1.StudySymbol StudySymbol {
    get { return studySymbol_; }
    set {
      studySymbol_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as Operand);
  }

  /// <summary>
  /// Compares every submessage with object.Equals, so two null fields match, but a null field never
  /// equals a set one, even an empty one. Unknown fields count too.
  /// </summary>
  public bool Equals(Operand other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Expression, other.Expression)) return false;
    if (!object.Equals(Constant, other.Constant)) return false;
    if (!object.Equals(MarketVariable, other.MarketVariable)) return false;
    if (!object.Equals(AccountVariable, other.AccountVariable)) return false;
    if (!object.Equals(StudySymbol, other.StudySymbol)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-null field. Null fields add nothing.
    int hash = 1;
    if (expression_ != null) hash ^= Expression.GetHashCode();
    if (constant_ != null) hash ^= Constant.GetHashCode();
    if (marketVariable_ != null) hash ^= MarketVariable.GetHashCode();
    if (accountVariable_ != null) hash ^= AccountVariable.GetHashCode();
    if (studySymbol_ != null) hash ^= StudySymbol.GetHashCode();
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
  /// Writes in field-number order. Each tag is (field number &lt;&lt; 3) | 2, the length-delimited
  /// wire type, so 10 for field 1 through 42 for field 5, followed by a length prefix and the
  /// submessage bytes.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (expression_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Expression);
    }
    if (constant_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Constant);
    }
    if (marketVariable_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(MarketVariable);
    }
    if (accountVariable_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(AccountVariable);
    }
    if (studySymbol_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(StudySymbol);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (expression_ != null) {
      // One tag byte, since field numbers below 16 fit in a single varint byte, plus
      // ComputeMessageSize, which counts the length prefix and body. For example, a 3-byte
      // Expression costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Expression);
    }
    if (constant_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Constant);
    }
    if (marketVariable_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MarketVariable);
    }
    if (accountVariable_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AccountVariable);
    }
    if (studySymbol_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StudySymbol);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges field by field. A set submessage in other is merged into ours, and an empty one is
  /// created first if ours is null, so inner fields that other leaves unset are kept. Null fields
  /// in other change nothing.
  /// </summary>
  public void MergeFrom(Operand other) {
    if (other == null) {
      return;
    }
    if (other.expression_ != null) {
      if (expression_ == null) {
        Expression = new global::Rules1.Expression();
      }
      Expression.MergeFrom(other.Expression);
    }
    if (other.constant_ != null) {
      if (constant_ == null) {
        Constant = new global::Rules1.Constant();
      }
      Constant.MergeFrom(other.Constant);
    }
    if (other.marketVariable_ != null) {
      if (marketVariable_ == null) {
        MarketVariable = new global::Rules1.MarketVariable();
      }
      MarketVariable.MergeFrom(other.MarketVariable);
    }
    if (other.accountVariable_ != null) {
      if (accountVariable_ == null) {
        AccountVariable = new global::Rules1.AccountVariable();
      }
      AccountVariable.MergeFrom(other.AccountVariable);
    }
    if (other.studySymbol_ != null) {
      if (studySymbol_ == null) {
        StudySymbol = new global::Rules1.StudySymbol();
      }
      StudySymbol.MergeFrom(other.StudySymbol);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input or of the enclosing length limit.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag hold the wire type. Type 4 closes an enclosing group, so control
    // goes back to the reader that opened it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag is stored rather than rejected, including a known field number arriving
          // with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated occurrence of the same field merges into the existing submessage instead of
          // replacing it, matching MergeFrom(Operand).
          if (expression_ == null) {
            Expression = new global::Rules1.Expression();
          }
          input.ReadMessage(Expression);
          break;
        }
        case 18: {
          if (constant_ == null) {
            Constant = new global::Rules1.Constant();
          }
          input.ReadMessage(Constant);
          break;
        }
        case 26: {
          if (marketVariable_ == null) {
            MarketVariable = new global::Rules1.MarketVariable();
          }
          input.ReadMessage(MarketVariable);
          break;
        }
        case 34: {
          if (accountVariable_ == null) {
            AccountVariable = new global::Rules1.AccountVariable();
          }
          input.ReadMessage(AccountVariable);
          break;
        }
        case 42: {
          if (studySymbol_ == null) {
            StudySymbol = new global::Rules1.StudySymbol();
          }
          input.ReadMessage(StudySymbol);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code

/*
 * Defines a Protocol Buffers message for one expression node. It holds an operator code or a
 * function name in the expression_type oneof, optional left and right Operand messages, and a
 * repeated list of Operand arguments. The two oneof members share one object slot,
 * expressionType_, which expressionTypeCase_ labels. Setting Operator therefore replaces any
 * Function and the reverse, and when parsing, the last oneof tag on the wire decides which one is
 * kept. Operator is stored as a raw uint rather than as Types.Operator, so codes outside that enum
 * are kept and written exactly as read. The copy constructor, MergeFrom and parsing all follow the
 * same rules: operands are cloned or merged, arguments are appended, and the oneof is copied by
 * its case.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Expression : pb::IMessage<Expression>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Expression> _parser = new pb::MessageParser<Expression>(() => new Expression());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<Expression> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Expression() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Expression(Expression other) : this() {
    // Operands are cloned, not shared, so later edits to one instance's operands do not reach the
    // other; a null operand stays null.
    leftOperand_ = other.leftOperand_ != null ? other.leftOperand_.Clone() : null;
    rightOperand_ = other.rightOperand_ != null ? other.rightOperand_.Clone() : null;
    arguments_ = other.arguments_.Clone();
    // Copies through the setters so that both the value and the case label are set. With case None
    // nothing is copied and the new instance stays None.
    switch (other.ExpressionTypeCase) {
      case ExpressionTypeOneofCase.Operator:
        Operator = other.Operator;
        break;
      case ExpressionTypeOneofCase.Function:
        Function = other.Function;
        break;
    }

    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Expression Clone() {
    return new Expression(this);
  }

  /// <summary>Field number for the "operator" field.</summary>
  public const int OperatorFieldNumber = 1;
  public uint Operator {
    // Reads 0 when the other case or no case is set. 0 is also Types.Operator.Add, so HasOperator
    // is the only way to tell an unset operator from Add.
    get { return HasOperator ? (uint) expressionType_ : 0; }
    set {
      // Boxes the uint into the shared slot and switches the case, which drops any Function value
      // held before.
      expressionType_ = value;
      expressionTypeCase_ = ExpressionTypeOneofCase.Operator;
    }
  }
  /// <summary>Gets whether the "operator" field is set</summary>
  public bool HasOperator {
    get { return expressionTypeCase_ == ExpressionTypeOneofCase.Operator; }
  }
  /// <summary> Clears the value of the oneof if it's currently set to "operator" </summary>
  public void ClearOperator() {
    // Clears only when this case is active, so ClearOperator never erases a Function.
    if (HasOperator) {
      ClearExpressionType();
    }
  }

  /// <summary>Field number for the "function" field.</summary>
  public const int FunctionFieldNumber = 4;
  public string Function {
    // Reads as the empty string when the operator case or no case is set.
    get { return HasFunction ? (string) expressionType_ : ""; }
    set {
      // CheckNotNull throws before anything is assigned, so a null value leaves the old oneof
      // state unchanged.
      expressionType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      expressionTypeCase_ = ExpressionTypeOneofCase.Function;
    }
  }
  /// <summary>Gets whether the "function" field is set</summary>
  public bool HasFunction {
    get { return expressionTypeCase_ == ExpressionTypeOneofCase.Function; }
  }
  /// <summary> Clears the value of the oneof if it's currently set to "function" </summary>
  public void ClearFunction() {
    if (HasFunction) {
      ClearExpressionType();
    }
  }

  /// <summary>Field number for the "left_operand" field.</summary>
  public const int LeftOperandFieldNumber = 2;
  private global::Rules1.Operand leftOperand_;
  /// <summary>
  /// Has no presence flag of its own: null means absent, and the setter accepts null to clear the
  /// operand.
  /// </summary>
  public global::Rules1.Operand LeftOperand {
    get { return leftOperand_; }
    set {
      leftOperand_ = value;
    }
  }

  /// <summary>Field number for the "right_operand" field.</summary>
  public const int RightOperandFieldNumber = 3;
  private global::Rules1.Operand rightOperand_;
  public global::Rules1.Operand RightOperand {
    get { return rightOperand_; }
    set {
      rightOperand_ = value;
    }
  }

  /// <summary>Field number for the "arguments" field.</summary>
  public const int ArgumentsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5, length-delimited: (5 &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.Operand> _repeated_arguments_codec
      = pb::FieldCodec.ForMessage(42, global::Rules1.Operand.Parser);
  private readonly pbc::RepeatedField<global::Rules1.Operand> arguments_ = new pbc::RepeatedField<global::Rules1.Operand>();
  public pbc::RepeatedField<global::Rules1.Operand> Arguments {
    get { return arguments_; }
  }

  /// <summary>
  /// Holds a boxed uint while the case is Operator and a string while it is Function; it is null
  /// when the case is None.
  /// </summary>
  private object expressionType_;
  /// <summary>Enum of possible cases for the "expression_type" oneof.</summary>
  public enum ExpressionTypeOneofCase {
    None = 0,
    Operator = 1,
    /// <summary>
    /// The case values equal the field numbers 1 and 4, which is why the enum skips 2 and 3.
    /// </summary>
    Function = 4,
  }
  private ExpressionTypeOneofCase expressionTypeCase_ = ExpressionTypeOneofCase.None;
  public ExpressionTypeOneofCase ExpressionTypeCase {
    get { return expressionTypeCase_; }
  }

  public void ClearExpressionType() {
    expressionTypeCase_ = ExpressionTypeOneofCase.None;
    expressionType_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as Expression);
  }

  public bool Equals(Expression other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compared through the getters, which return 0 or "" for an inactive case. The
    // ExpressionTypeCase check below then tells apart, for example, Operator = 0 from no case at
    // all.
    if (Operator != other.Operator) return false;
    if (Function != other.Function) return false;
    // object.Equals treats two null operands as equal and otherwise uses Operand.Equals.
    if (!object.Equals(LeftOperand, other.LeftOperand)) return false;
    if (!object.Equals(RightOperand, other.RightOperand)) return false;
    if(!arguments_.Equals(other.arguments_)) return false;
    if (ExpressionTypeCase != other.ExpressionTypeCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOperator) hash ^= Operator.GetHashCode();
    if (HasFunction) hash ^= Function.GetHashCode();
    if (leftOperand_ != null) hash ^= LeftOperand.GetHashCode();
    if (rightOperand_ != null) hash ^= RightOperand.GetHashCode();
    hash ^= arguments_.GetHashCode();
    // Mixes in the case, so an empty Function and no case at all can hash differently, just as
    // they compare unequal.
    hash ^= (int) expressionTypeCase_;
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
  /// Writes fields in field-number order 1, 2, 3, 4, 5, then the unknown fields. At most one of the
  /// Operator and Function blocks runs, because only one case can be active.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOperator) {
      // Tag 8 is field 1 as a varint: (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(Operator);
    }
    if (leftOperand_ != null) {
      // Tag 18 is field 2, length-delimited. WriteMessage puts the operand's length before its
      // bytes.
      output.WriteRawTag(18);
      output.WriteMessage(LeftOperand);
    }
    if (rightOperand_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(RightOperand);
    }
    if (HasFunction) {
      output.WriteRawTag(34);
      output.WriteString(Function);
    }
    arguments_.WriteTo(ref output, _repeated_arguments_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOperator) {
      // One tag byte plus the varint. Operator = 300 needs 2 varint bytes, so 3 bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Operator);
    }
    if (HasFunction) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Function);
    }
    if (leftOperand_ != null) {
      // The tag byte plus the operand's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(LeftOperand);
    }
    if (rightOperand_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RightOperand);
    }
    size += arguments_.CalculateSize(_repeated_arguments_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Expression other) {
    if (other == null) {
      return;
    }
    // An existing operand is merged field by field instead of being replaced; if this side has
    // none, an empty one is created first.
    if (other.leftOperand_ != null) {
      if (leftOperand_ == null) {
        LeftOperand = new global::Rules1.Operand();
      }
      LeftOperand.MergeFrom(other.LeftOperand);
    }
    if (other.rightOperand_ != null) {
      if (rightOperand_ == null) {
        RightOperand = new global::Rules1.Operand();
      }
      RightOperand.MergeFrom(other.RightOperand);
    }
    // Arguments are appended: merging a two-argument expression into a one-argument one leaves
    // three.
    arguments_.Add(other.arguments_);
    // A source whose case is None leaves this instance's oneof as it was.
    switch (other.ExpressionTypeCase) {
      case ExpressionTypeOneofCase.Operator:
        Operator = other.Operator;
        break;
      case ExpressionTypeOneofCase.Function:
        Function = other.Function;
        break;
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
          // A later tag 8 or tag 34 replaces the earlier oneof value, so the last one on the wire
          // wins.
          Operator = input.ReadUInt32();
          break;
        }
        case 18: {
          // Repeated tag 18 records merge into the same operand rather than replacing it.
          if (leftOperand_ == null) {
            LeftOperand = new global::Rules1.Operand();
          }
          input.ReadMessage(LeftOperand);
          break;
        }
        case 26: {
          if (rightOperand_ == null) {
            RightOperand = new global::Rules1.Operand();
          }
          input.ReadMessage(RightOperand);
          break;
        }
        case 34: {
          Function = input.ReadString();
          break;
        }
        case 42: {
          // Each tag 42 record adds one argument to the end of the list.
          arguments_.AddEntriesFrom(ref input, _repeated_arguments_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the Expression message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The codes are not contiguous, and NotEqual is declared out of numeric order. The Operator
    /// property stores codes as a plain uint and does not check them against this list.
    /// </summary>
    public enum Operator {
      [pbr::OriginalName("OPERATOR_ADD")] Add = 0,
      [pbr::OriginalName("OPERATOR_SUBTRACT")] Subtract = 1,
      [pbr::OriginalName("OPERATOR_MULTIPLY")] Multiply = 2,
      [pbr::OriginalName("OPERATOR_DIVIDE")] Divide = 3,
      [pbr::OriginalName("OPERATOR_LESS")] Less = 10,
      [pbr::OriginalName("OPERATOR_LESS_EQUAL")] LessEqual = 11,
      [pbr::OriginalName("OPERATOR_EQUAL")] Equal = 12,
      [pbr::OriginalName("OPERATOR_NOT_EQUAL")] NotEqual = 18,
      [pbr::OriginalName("OPERATOR_GREATER_EQUAL")] GreaterEqual = 13,
      [pbr::OriginalName("OPERATOR_GREATER")] Greater = 14,
      [pbr::OriginalName("OPERATOR_NOT")] Not = 15,
      [pbr::OriginalName("OPERATOR_AND")] And = 16,
      [pbr::OriginalName("OPERATOR_OR")] Or = 17,
    }

  }
  #endregion

}

}

#endregion Designer generated code

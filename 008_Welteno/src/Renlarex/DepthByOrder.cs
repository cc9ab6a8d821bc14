/*
 * Holds one depth-by-order message in Protocol Buffers form using Google.Protobuf. It carries
 * eleven scalar fields (template id, symbol, exchange, sequence number and seven timestamp parts)
 * and nine repeated fields of per-order values. Numeric scalars record whether they are set in the
 * _hasBits0 bit mask, strings record it by being non-null, and repeated fields are lists that are
 * always present and empty when unset. Parsing enters through Parser or
 * MergeFrom(CodedInputStream) and reaches InternalMergeFrom, which routes each wire tag to a
 * setter or a list. Writing goes through WriteTo to InternalWriteTo, and CalculateSize must count
 * exactly the bytes InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  #region Messages
  /// <summary>
  /// The debugger view shows the ToString JSON text. Implementing IBufferMessage lets the library
  /// read and write the message through ref ParseContext and WriteContext structs as well as
  /// through streams.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class DepthByOrder : pb::IMessage<DepthByOrder>
      , pb::IBufferMessage
  {
    /// <summary>
    /// There is one parser for the whole type. Its factory lambda builds a fresh empty DepthByOrder
    /// for every parse, so parsed messages never share field or list instances.
    /// </summary>
    private static readonly pb::MessageParser<DepthByOrder> _parser = new pb::MessageParser<DepthByOrder>(() => new DepthByOrder());
    /// <summary>
    /// Collects every field whose tag InternalMergeFrom does not recognise. It stays null until
    /// such a field arrives. InternalWriteTo and CalculateSize include it, so unrecognised data
    /// survives a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the nine numeric scalars: 1 sequence number, 2 ssboe, 4 usecs, 8 source
    /// ssboe, 16 source usecs, 32 source nsecs, 64 jop ssboe, 128 jop nsecs, 256 template id.
    /// Symbol and Exchange do not use it; they rely on null instead.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// Shared entry point for parsing bytes or streams into new DepthByOrder instances.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DepthByOrder> Parser { get { return _parser; } }

    /// <summary>
    /// The descriptor is the first message type registered in the file descriptor held by
    /// DepthByOrderReflection. It is used for reflection and by JsonFormatter when ToString builds
    /// its text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Renlarex.DepthByOrderReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface form that returns the same static descriptor, so code holding only an
    /// IMessage reaches identical metadata.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every scalar unset (all presence bits zero, strings null). Every list starts empty
    /// because the list fields are created by their initialisers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DepthByOrder() {
    }

    /// <summary>
    /// Copies the presence mask together with the raw backing values. A field that was cleared in
    /// the source therefore stays cleared in the copy, even though its stale backing value is
    /// copied too.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DepthByOrder(DepthByOrder other) : this() {
      _hasBits0 = other._hasBits0;
      templateId_ = other.templateId_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      sequenceNumber_ = other.sequenceNumber_;
      // Each list is cloned rather than shared, so adding to or removing from the copy's lists
      // never changes the source message.
      updateType_ = other.updateType_.Clone();
      transactionType_ = other.transactionType_.Clone();
      depthPrice_ = other.depthPrice_.Clone();
      prevDepthPrice_ = other.prevDepthPrice_.Clone();
      prevDepthPriceFlag_ = other.prevDepthPriceFlag_.Clone();
      depthSize_ = other.depthSize_.Clone();
      depthSize64_ = other.depthSize64_.Clone();
      depthOrderPriority_ = other.depthOrderPriority_.Clone();
      exchangeOrderId_ = other.exchangeOrderId_.Clone();
      ssboe_ = other.ssboe_;
      usecs_ = other.usecs_;
      sourceSsboe_ = other.sourceSsboe_;
      sourceUsecs_ = other.sourceUsecs_;
      sourceNsecs_ = other.sourceNsecs_;
      jopSsboe_ = other.jopSsboe_;
      jopNsecs_ = other.jopNsecs_;
      // Unknown fields are cloned as well, which keeps round-tripped extra data independent
      // between source and copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Deep copy built on the copy constructor; the result is equal to this message under Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DepthByOrder Clone() {
      return new DepthByOrder(this);
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 154467;
    /// <summary>
    /// Value the getter returns while bit 256 of _hasBits0 is off.
    /// </summary>
    private readonly static int TemplateIdDefaultValue = 0;

    /// <summary>
    /// May hold a stale number after ClearTemplateId, because clearing only drops the presence bit;
    /// the getter never returns it in that state.
    /// </summary>
    private int templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TemplateId {
      // The presence bit decides the result. For example, after TemplateId = 5 and then
      // ClearTemplateId(), bit 256 is off, so the getter returns 0 while templateId_ still holds
      // 5.
      get { if ((_hasBits0 & 256) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
      set {
        // Setting any value, even 0, marks the field present, so it is written out and counted by
        // CalculateSize.
        _hasBits0 |= 256;
        templateId_ = value;
      }
    }
    /// <summary>Gets whether the "template_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTemplateId {
      // Distinguishes an explicit 0 from an absent field, which the TemplateId getter alone cannot
      // do.
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "template_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTemplateId() {
      // Only the bit is removed; the next set or parse overwrites templateId_.
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 110100;
    /// <summary>
    /// Returned by the Symbol getter while symbol_ is null, that is, while the field is absent.
    /// </summary>
    private readonly static string SymbolDefaultValue = "";

    /// <summary>
    /// Null means absent. Any non-null string, including an empty one, counts as present and is
    /// serialised.
    /// </summary>
    private string symbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Symbol {
      // Callers never receive null from this getter; an absent field reads as the default.
      get { return symbol_ ?? SymbolDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null. To make the field absent, callers
        // must use ClearSymbol rather than assigning null.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "symbol" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSymbol {
      // Presence test for strings is a null check, not a bit in _hasBits0.
      get { return symbol_ != null; }
    }
    /// <summary>Clears the value of the "symbol" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSymbol() {
      // Resetting to null both clears the value and marks the field absent in one step.
      symbol_ = null;
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 110101;
    private readonly static string ExchangeDefaultValue = "";

    /// <summary>
    /// Same null-means-absent rule as symbol_.
    /// </summary>
    private string exchange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Exchange {
      get { return exchange_ ?? ExchangeDefaultValue; }
      set {
        // Rejects null like the Symbol setter; use ClearExchange to remove the value.
        exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exchange" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExchange {
      get { return exchange_ != null; }
    }
    /// <summary>Clears the value of the "exchange" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExchange() {
      exchange_ = null;
    }

    /// <summary>Field number for the "sequence_number" field.</summary>
    public const int SequenceNumberFieldNumber = 112002;
    /// <summary>
    /// Returned while bit 1 of _hasBits0 is off.
    /// </summary>
    private readonly static ulong SequenceNumberDefaultValue = 0UL;

    /// <summary>
    /// Backing value that is meaningful only while bit 1 is set.
    /// </summary>
    private ulong sequenceNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong SequenceNumber {
      // Bit 1 decides between the stored value and the default.
      get { if ((_hasBits0 & 1) != 0) { return sequenceNumber_; } else { return SequenceNumberDefaultValue; } }
      set {
        // Marks the field present before storing, so even a value of 0 is serialised.
        _hasBits0 |= 1;
        sequenceNumber_ = value;
      }
    }
    /// <summary>Gets whether the "sequence_number" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSequenceNumber {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "sequence_number" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSequenceNumber() {
      // Drops bit 1 only; sequenceNumber_ keeps its old value unseen.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "update_type" field.</summary>
    public const int UpdateTypeFieldNumber = 110121;
    /// <summary>
    /// Tag 880968 is field number 110121 times 8 plus wire type 0 (varint). Because the codec
    /// carries this non-packed tag, each element is written with its own tag. Reading also accepts
    /// the packed tag 880970.
    /// </summary>
    private static readonly pb::FieldCodec<global::Renlarex.DepthByOrder.Types.UpdateType> _repeated_updateType_codec
        = pb::FieldCodec.ForEnum(880968, x => (int) x, x => (global::Renlarex.DepthByOrder.Types.UpdateType) x);
    /// <summary>
    /// Readonly and never null. Callers change the contents through the UpdateType getter instead
    /// of replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.UpdateType> updateType_ = new pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.UpdateType>();
    /// <summary>
    ///*
    /// ** Specifies the action in regards to the current book.\n
    /// ** Valid values are:\n
    /// ** *NEW* - New order added to the book\n
    /// ** *CHANGE* - Change the size of the order\n
    /// ** *DELETE* - Remove the order\n
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.UpdateType> UpdateType {
      // Returns the live list, so changes made by the caller go straight into this message.
      get { return updateType_; }
    }

    /// <summary>Field number for the "transaction_type" field.</summary>
    public const int TransactionTypeFieldNumber = 153612;
    /// <summary>
    /// Tag 1228896 is 153612 times 8 plus wire type 0. Enum values travel as varint integers
    /// through the two cast lambdas.
    /// </summary>
    private static readonly pb::FieldCodec<global::Renlarex.DepthByOrder.Types.TransactionType> _repeated_transactionType_codec
        = pb::FieldCodec.ForEnum(1228896, x => (int) x, x => (global::Renlarex.DepthByOrder.Types.TransactionType) x);
    /// <summary>
    /// Kept separate from the other lists. Nothing here ties its length to theirs, and MergeFrom
    /// and parsing append to each list independently.
    /// </summary>
    private readonly pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.TransactionType> transactionType_ = new pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.TransactionType>();
    /// <summary>
    ///*
    /// ** This is the buy/sell side indicator\n
    /// ** Valid values are:\n
    /// ** *BUY*\n
    /// ** *SELL*\n 
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Renlarex.DepthByOrder.Types.TransactionType> TransactionType {
      get { return transactionType_; }
    }

    /// <summary>Field number for the "depth_price" field.</summary>
    public const int DepthPriceFieldNumber = 154405;
    /// <summary>
    /// Tag 1235241 is 154405 times 8 plus wire type 1, so each double occupies a fixed eight bytes
    /// after its tag.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_depthPrice_codec
        = pb::FieldCodec.ForDouble(1235241);
    /// <summary>
    /// List of prices in the order they were read or added.
    /// </summary>
    private readonly pbc::RepeatedField<double> depthPrice_ = new pbc::RepeatedField<double>();
    /// <summary>
    ///*
    /// ** The price of this order.\n 
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<double> DepthPrice {
      get { return depthPrice_; }
    }

    /// <summary>Field number for the "prev_depth_price" field.</summary>
    public const int PrevDepthPriceFieldNumber = 154906;
    /// <summary>
    /// Tag 1239249 is 154906 times 8 plus wire type 1 (fixed 64-bit).
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_prevDepthPrice_codec
        = pb::FieldCodec.ForDouble(1239249);
    private readonly pbc::RepeatedField<double> prevDepthPrice_ = new pbc::RepeatedField<double>();
    /// <summary>
    ///*
    /// ** The previous price of this order.\n 
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<double> PrevDepthPrice {
      get { return prevDepthPrice_; }
    }

    /// <summary>Field number for the "prev_depth_price_flag" field.</summary>
    public const int PrevDepthPriceFlagFieldNumber = 154930;
    /// <summary>
    /// Tag 1239440 is 154930 times 8 plus wire type 0; each bool is a one-byte varint.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_prevDepthPriceFlag_codec
        = pb::FieldCodec.ForBool(1239440);
    private readonly pbc::RepeatedField<bool> prevDepthPriceFlag_ = new pbc::RepeatedField<bool>();
    /// <summary>
    ////** This boolean flag indicates the previous price field contains current data.\n
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<bool> PrevDepthPriceFlag {
      get { return prevDepthPriceFlag_; }
    }

    /// <summary>Field number for the "depth_size" field.</summary>
    public const int DepthSizeFieldNumber = 154406;
    /// <summary>
    /// Tag 1235248 is 154406 times 8 plus wire type 0. Negative values would take the full ten-byte
    /// varint form.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_depthSize_codec
        = pb::FieldCodec.ForInt32(1235248);
    private readonly pbc::RepeatedField<int> depthSize_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///*
    /// ** The displayed size for the order.
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> DepthSize {
      get { return depthSize_; }
    }

    /// <summary>Field number for the "depth_size64" field.</summary>
    public const int DepthSize64FieldNumber = 159009;
    /// <summary>
    /// Tag 1272072 is 159009 times 8 plus wire type 0, carrying unsigned 64-bit values.
    /// </summary>
    private static readonly pb::FieldCodec<ulong> _repeated_depthSize64_codec
        = pb::FieldCodec.ForUInt64(1272072);
    private readonly pbc::RepeatedField<ulong> depthSize64_ = new pbc::RepeatedField<ulong>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<ulong> DepthSize64 {
      get { return depthSize64_; }
    }

    /// <summary>Field number for the "depth_order_priority" field.</summary>
    public const int DepthOrderPriorityFieldNumber = 153613;
    /// <summary>
    /// Tag 1228904 is 153613 times 8 plus wire type 0.
    /// </summary>
    private static readonly pb::FieldCodec<ulong> _repeated_depthOrderPriority_codec
        = pb::FieldCodec.ForUInt64(1228904);
    private readonly pbc::RepeatedField<ulong> depthOrderPriority_ = new pbc::RepeatedField<ulong>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<ulong> DepthOrderPriority {
      get { return depthOrderPriority_; }
    }

    /// <summary>Field number for the "exchange_order_id" field.</summary>
    public const int ExchangeOrderIdFieldNumber = 149238;
    /// <summary>
    /// Tag 1193906 is 149238 times 8 plus wire type 2. Strings have only this length-delimited
    /// form, so parsing has a single case for this field.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_exchangeOrderId_codec
        = pb::FieldCodec.ForString(1193906);
    /// <summary>
    /// Elements are strings. Cloning this list shares the string instances, which is harmless
    /// because strings are immutable.
    /// </summary>
    private readonly pbc::RepeatedField<string> exchangeOrderId_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> ExchangeOrderId {
      get { return exchangeOrderId_; }
    }

    /// <summary>Field number for the "ssboe" field.</summary>
    public const int SsboeFieldNumber = 150100;
    /// <summary>
    /// Returned while bit 2 of _hasBits0 is off.
    /// </summary>
    private readonly static int SsboeDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 2.
    /// </summary>
    private int ssboe_;
    /// <summary>
    ///******************** Advised ***********************
    ///** 
    ///** RRCS sets this to the source time.
    ///** Exch Source may set it to 0.
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Ssboe {
      // Bit 2 decides between the stored value and 0.
      get { if ((_hasBits0 & 2) != 0) { return ssboe_; } else { return SsboeDefaultValue; } }
      set {
        // Any assignment, including 0, marks the field present.
        _hasBits0 |= 2;
        ssboe_ = value;
      }
    }
    /// <summary>Gets whether the "ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSsboe {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSsboe() {
      // Drops bit 2 only.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "usecs" field.</summary>
    public const int UsecsFieldNumber = 150101;
    private readonly static int UsecsDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 4.
    /// </summary>
    private int usecs_;
    /// <summary>
    ///* Microseconds
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Usecs {
      // Bit 4 decides; an absent value reads as 0.
      get { if ((_hasBits0 & 4) != 0) { return usecs_; } else { return UsecsDefaultValue; } }
      set {
        _hasBits0 |= 4;
        usecs_ = value;
      }
    }
    /// <summary>Gets whether the "usecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUsecs {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "usecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUsecs() {
      // Drops bit 4 only.
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "source_ssboe" field.</summary>
    public const int SourceSsboeFieldNumber = 150400;
    private readonly static int SourceSsboeDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 8.
    /// </summary>
    private int sourceSsboe_;
    /// <summary>
    ///******************* Not Advised *********************
    ///** 
    ///** Refer to SSBOE for RRCS Timestamp.
    ///** Exchange timestamps
    ///** Order gateway timestamps
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SourceSsboe {
      // Bit 8 decides between the stored value and 0.
      get { if ((_hasBits0 & 8) != 0) { return sourceSsboe_; } else { return SourceSsboeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        sourceSsboe_ = value;
      }
    }
    /// <summary>Gets whether the "source_ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSourceSsboe {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "source_ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSourceSsboe() {
      // Drops bit 8 only.
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "source_usecs" field.</summary>
    public const int SourceUsecsFieldNumber = 150401;
    private readonly static int SourceUsecsDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 16.
    /// </summary>
    private int sourceUsecs_;
    /// <summary>
    ///* Microseconds
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SourceUsecs {
      // Bit 16 decides between the stored value and 0.
      get { if ((_hasBits0 & 16) != 0) { return sourceUsecs_; } else { return SourceUsecsDefaultValue; } }
      set {
        _hasBits0 |= 16;
        sourceUsecs_ = value;
      }
    }
    /// <summary>Gets whether the "source_usecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSourceUsecs {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "source_usecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSourceUsecs() {
      // Drops bit 16 only.
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "source_nsecs" field.</summary>
    public const int SourceNsecsFieldNumber = 150404;
    private readonly static int SourceNsecsDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 32.
    /// </summary>
    private int sourceNsecs_;
    /// <summary>
    ///* Nanoseconds
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SourceNsecs {
      // Bit 32 decides between the stored value and 0.
      get { if ((_hasBits0 & 32) != 0) { return sourceNsecs_; } else { return SourceNsecsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        sourceNsecs_ = value;
      }
    }
    /// <summary>Gets whether the "source_nsecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSourceNsecs {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "source_nsecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSourceNsecs() {
      // Drops bit 32 only.
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "jop_ssboe" field.</summary>
    public const int JopSsboeFieldNumber = 150600;
    private readonly static int JopSsboeDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 64.
    /// </summary>
    private int jopSsboe_;
    /// <summary>
    ///******************* Not Advised *********************
    ///** 
    ///** Managed by Welteno only. 
    ///** 
    ///** These are additional timestamps for RRCS. These fields enable 
    ///** Welteno to manage the environment and determine if various 
    ///** Welteno systems are working properly

    ///*
    /// ** JOP indicates when RENLAREX sent the broadcast or conflated broadcast message\n
    /// ** SSBOE - Seconds since epoch time\n
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int JopSsboe {
      // Bit 64 decides between the stored value and 0.
      get { if ((_hasBits0 & 64) != 0) { return jopSsboe_; } else { return JopSsboeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        jopSsboe_ = value;
      }
    }
    /// <summary>Gets whether the "jop_ssboe" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJopSsboe {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "jop_ssboe" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJopSsboe() {
      // Drops bit 64 only.
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "jop_nsecs" field.</summary>
    public const int JopNsecsFieldNumber = 150604;
    private readonly static int JopNsecsDefaultValue = 0;

    /// <summary>
    /// Backing value guarded by bit 128.
    /// </summary>
    private int jopNsecs_;
    /// <summary>
    ///* Nanoseconds used by jop_ssboe.\n
    /// 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int JopNsecs {
      // Bit 128 decides between the stored value and 0.
      get { if ((_hasBits0 & 128) != 0) { return jopNsecs_; } else { return JopNsecsDefaultValue; } }
      set {
        _hasBits0 |= 128;
        jopNsecs_ = value;
      }
    }
    /// <summary>Gets whether the "jop_nsecs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJopNsecs {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "jop_nsecs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJopNsecs() {
      // Drops bit 128 only.
      _hasBits0 &= ~128;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as DepthByOrder);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DepthByOrder other) {
      // A null argument is never equal, so Equals(null) is false.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits to true without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared through their getters, so presence is not compared. A message with
      // TemplateId explicitly set to 0 equals one where it was never set.
      if (TemplateId != other.TemplateId) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (SequenceNumber != other.SequenceNumber) return false;
      // RepeatedField equality checks length and then each element in order, so [1,2] and [2,1]
      // differ.
      if(!updateType_.Equals(other.updateType_)) return false;
      if(!transactionType_.Equals(other.transactionType_)) return false;
      if(!depthPrice_.Equals(other.depthPrice_)) return false;
      if(!prevDepthPrice_.Equals(other.prevDepthPrice_)) return false;
      if(!prevDepthPriceFlag_.Equals(other.prevDepthPriceFlag_)) return false;
      if(!depthSize_.Equals(other.depthSize_)) return false;
      if(!depthSize64_.Equals(other.depthSize64_)) return false;
      if(!depthOrderPriority_.Equals(other.depthOrderPriority_)) return false;
      if(!exchangeOrderId_.Equals(other.exchangeOrderId_)) return false;
      if (Ssboe != other.Ssboe) return false;
      if (Usecs != other.Usecs) return false;
      if (SourceSsboe != other.SourceSsboe) return false;
      if (SourceUsecs != other.SourceUsecs) return false;
      if (SourceNsecs != other.SourceNsecs) return false;
      if (JopSsboe != other.JopSsboe) return false;
      if (JopNsecs != other.JopNsecs) return false;
      // Static object.Equals treats two null unknown-field sets as equal and a null set against a
      // non-null set as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and mixes in each part with XOR.
      int hash = 1;
      // Each scalar contributes only when present. An unset field and a field set to its default
      // can therefore hash differently even where Equals calls them equal.
      if (HasTemplateId) hash ^= TemplateId.GetHashCode();
      if (HasSymbol) hash ^= Symbol.GetHashCode();
      if (HasExchange) hash ^= Exchange.GetHashCode();
      if (HasSequenceNumber) hash ^= SequenceNumber.GetHashCode();
      // Lists contribute whether empty or not, because they always exist.
      hash ^= updateType_.GetHashCode();
      hash ^= transactionType_.GetHashCode();
      hash ^= depthPrice_.GetHashCode();
      hash ^= prevDepthPrice_.GetHashCode();
      hash ^= prevDepthPriceFlag_.GetHashCode();
      hash ^= depthSize_.GetHashCode();
      hash ^= depthSize64_.GetHashCode();
      hash ^= depthOrderPriority_.GetHashCode();
      hash ^= exchangeOrderId_.GetHashCode();
      if (HasSsboe) hash ^= Ssboe.GetHashCode();
      if (HasUsecs) hash ^= Usecs.GetHashCode();
      if (HasSourceSsboe) hash ^= SourceSsboe.GetHashCode();
      if (HasSourceUsecs) hash ^= SourceUsecs.GetHashCode();
      if (HasSourceNsecs) hash ^= SourceNsecs.GetHashCode();
      if (HasJopSsboe) hash ^= JopSsboe.GetHashCode();
      if (HasJopNsecs) hash ^= JopNsecs.GetHashCode();
      // Unknown fields add to the hash only when some were read or merged.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text through the descriptor, intended for logs and the debugger view.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands this message to the library, which then calls InternalWriteTo with a WriteContext.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are emitted in ascending field-number order, from 110100 (symbol) up to 159009
      // (depth_size64), followed by any unknown fields.
      if (HasSymbol) {
        // The three bytes are the varint form of tag 880802 (110100 times 8 plus wire type 2).
        // 880802 mod 128 is 34, giving 34+128=162; 6881 mod 128 is 97, giving 225; the remaining
        // 53 is the last byte.
        output.WriteRawTag(162, 225, 53);
        output.WriteString(Symbol);
      }
      if (HasExchange) {
        output.WriteRawTag(170, 225, 53);
        output.WriteString(Exchange);
      }
      // An empty list writes nothing. Otherwise each enum value gets its own tag, because the
      // codec carries the varint tag.
      updateType_.WriteTo(ref output, _repeated_updateType_codec);
      if (HasSequenceNumber) {
        // Varint form of tag 896016, which is 112002 times 8 plus wire type 0.
        output.WriteRawTag(144, 216, 54);
        output.WriteUInt64(SequenceNumber);
      }
      // Writes each order id as its own length-delimited string.
      exchangeOrderId_.WriteTo(ref output, _repeated_exchangeOrderId_codec);
      if (HasSsboe) {
        // Bytes of tag 1200800 (150100 times 8), followed by the int32 as a varint.
        output.WriteRawTag(160, 165, 73);
        output.WriteInt32(Ssboe);
      }
      if (HasUsecs) {
        output.WriteRawTag(168, 165, 73);
        output.WriteInt32(Usecs);
      }
      if (HasSourceSsboe) {
        output.WriteRawTag(128, 184, 73);
        output.WriteInt32(SourceSsboe);
      }
      if (HasSourceUsecs) {
        output.WriteRawTag(136, 184, 73);
        output.WriteInt32(SourceUsecs);
      }
      if (HasSourceNsecs) {
        output.WriteRawTag(160, 184, 73);
        output.WriteInt32(SourceNsecs);
      }
      if (HasJopSsboe) {
        output.WriteRawTag(192, 196, 73);
        output.WriteInt32(JopSsboe);
      }
      if (HasJopNsecs) {
        output.WriteRawTag(224, 196, 73);
        output.WriteInt32(JopNsecs);
      }
      // These four lists sit between jop_nsecs (150604) and template_id (154467) to keep
      // field-number order.
      transactionType_.WriteTo(ref output, _repeated_transactionType_codec);
      depthOrderPriority_.WriteTo(ref output, _repeated_depthOrderPriority_codec);
      depthPrice_.WriteTo(ref output, _repeated_depthPrice_codec);
      depthSize_.WriteTo(ref output, _repeated_depthSize_codec);
      // Template id, field 154467, falls between depth_size (154406) and prev_depth_price
      // (154906), so it is written here rather than first.
      if (HasTemplateId) {
        output.WriteRawTag(152, 182, 75);
        output.WriteInt32(TemplateId);
      }
      prevDepthPrice_.WriteTo(ref output, _repeated_prevDepthPrice_codec);
      prevDepthPriceFlag_.WriteTo(ref output, _repeated_prevDepthPriceFlag_codec);
      depthSize64_.WriteTo(ref output, _repeated_depthSize64_codec);
      // Unknown fields come last and are written exactly as they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte, because callers size their buffers from this
      // result.
      int size = 0;
      if (HasTemplateId) {
        // The 3 is the tag length. Every tag from 16384 to 2097151 needs three varint bytes, and
        // tag 1235736 lies in that range.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
      }
      if (HasSymbol) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so an empty string
        // still costs 3+1 bytes.
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (HasExchange) {
        size += 3 + pb::CodedOutputStream.ComputeStringSize(Exchange);
      }
      if (HasSequenceNumber) {
        size += 3 + pb::CodedOutputStream.ComputeUInt64Size(SequenceNumber);
      }
      // Each list's size includes one tag per element and is 0 when the list is empty.
      size += updateType_.CalculateSize(_repeated_updateType_codec);
      size += transactionType_.CalculateSize(_repeated_transactionType_codec);
      // Each double costs its three-byte tag plus eight fixed bytes, so two prices add 22 bytes.
      size += depthPrice_.CalculateSize(_repeated_depthPrice_codec);
      size += prevDepthPrice_.CalculateSize(_repeated_prevDepthPrice_codec);
      size += prevDepthPriceFlag_.CalculateSize(_repeated_prevDepthPriceFlag_codec);
      size += depthSize_.CalculateSize(_repeated_depthSize_codec);
      size += depthSize64_.CalculateSize(_repeated_depthSize64_codec);
      size += depthOrderPriority_.CalculateSize(_repeated_depthOrderPriority_codec);
      size += exchangeOrderId_.CalculateSize(_repeated_exchangeOrderId_codec);
      if (HasSsboe) {
        // ComputeInt32Size grows with magnitude, and a negative int32 counts as ten bytes.
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Ssboe);
      }
      if (HasUsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(Usecs);
      }
      if (HasSourceSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceSsboe);
      }
      if (HasSourceUsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceUsecs);
      }
      if (HasSourceNsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(SourceNsecs);
      }
      if (HasJopSsboe) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(JopSsboe);
      }
      if (HasJopNsecs) {
        size += 3 + pb::CodedOutputStream.ComputeInt32Size(JopNsecs);
      }
      if (_unknownFields != null) {
        // Adds the exact byte length that InternalWriteTo will write for the unknown fields.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DepthByOrder other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this message. Absent ones leave the current values
      // in place, and a present 0 does overwrite.
      if (other.HasTemplateId) {
        TemplateId = other.TemplateId;
      }
      if (other.HasSymbol) {
        Symbol = other.Symbol;
      }
      if (other.HasExchange) {
        Exchange = other.Exchange;
      }
      if (other.HasSequenceNumber) {
        SequenceNumber = other.SequenceNumber;
      }
      // Lists are appended, not replaced. Merging [NEW, DELETE] into [CHANGE] gives [CHANGE, NEW,
      // DELETE].
      updateType_.Add(other.updateType_);
      transactionType_.Add(other.transactionType_);
      depthPrice_.Add(other.depthPrice_);
      prevDepthPrice_.Add(other.prevDepthPrice_);
      prevDepthPriceFlag_.Add(other.prevDepthPriceFlag_);
      depthSize_.Add(other.depthSize_);
      depthSize64_.Add(other.depthSize64_);
      depthOrderPriority_.Add(other.depthOrderPriority_);
      exchangeOrderId_.Add(other.exchangeOrderId_);
      // Timestamps follow the same rule: presence in other decides, not a nonzero value.
      if (other.HasSsboe) {
        Ssboe = other.Ssboe;
      }
      if (other.HasUsecs) {
        Usecs = other.Usecs;
      }
      if (other.HasSourceSsboe) {
        SourceSsboe = other.SourceSsboe;
      }
      if (other.HasSourceUsecs) {
        SourceUsecs = other.SourceUsecs;
      }
      if (other.HasSourceNsecs) {
        SourceNsecs = other.SourceNsecs;
      }
      if (other.HasJopSsboe) {
        JopSsboe = other.JopSsboe;
      }
      if (other.HasJopNsecs) {
        JopNsecs = other.JopNsecs;
      }
      // Combines the two unknown-field sets, so data neither side recognises is kept from both.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads until the input ends, merging into this instance instead of replacing it. Lists grow
      // and present scalars are overwritten.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning lets an enclosing group reader consume
      // that tag.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case, including a known field number with an unexpected wire type,
            // is kept in _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // 880802 is 110100 times 8 plus wire type 2. A repeated occurrence overwrites, so the
          // last value read wins.
          case 880802: {
            Symbol = input.ReadString();
            break;
          }
          case 880810: {
            Exchange = input.ReadString();
            break;
          }
          // 880968 carries one varint element and 880970 a packed length-delimited block. Both
          // forms append to the same list.
          case 880968:
          case 880970: {
            updateType_.AddEntriesFrom(ref input, _repeated_updateType_codec);
            break;
          }
          // 896016 is 112002 times 8 plus wire type 0.
          case 896016: {
            SequenceNumber = input.ReadUInt64();
            break;
          }
          // One string per tag is appended in the order read.
          case 1193906: {
            exchangeOrderId_.AddEntriesFrom(ref input, _repeated_exchangeOrderId_codec);
            break;
          }
          // 1200800 is 150100 times 8. Through the setter, parsing marks presence, so HasSsboe
          // becomes true.
          case 1200800: {
            Ssboe = input.ReadInt32();
            break;
          }
          case 1200808: {
            Usecs = input.ReadInt32();
            break;
          }
          case 1203200: {
            SourceSsboe = input.ReadInt32();
            break;
          }
          case 1203208: {
            SourceUsecs = input.ReadInt32();
            break;
          }
          case 1203232: {
            SourceNsecs = input.ReadInt32();
            break;
          }
          // 1204800 is 150600 times 8 plus wire type 0.
          case 1204800: {
            JopSsboe = input.ReadInt32();
            break;
          }
          case 1204832: {
            JopNsecs = input.ReadInt32();
            break;
          }
          // Accepts both the unpacked tag 1228896 and the packed tag 1228898.
          case 1228896:
          case 1228898: {
            transactionType_.AddEntriesFrom(ref input, _repeated_transactionType_codec);
            break;
          }
          case 1228904:
          case 1228906: {
            depthOrderPriority_.AddEntriesFrom(ref input, _repeated_depthOrderPriority_codec);
            break;
          }
          // 1235241 holds one fixed 64-bit double and 1235242 a packed run of them; both append.
          case 1235241:
          case 1235242: {
            depthPrice_.AddEntriesFrom(ref input, _repeated_depthPrice_codec);
            break;
          }
          case 1235248:
          case 1235250: {
            depthSize_.AddEntriesFrom(ref input, _repeated_depthSize_codec);
            break;
          }
          // 1235736 is 154467 times 8 plus wire type 0.
          case 1235736: {
            TemplateId = input.ReadInt32();
            break;
          }
          case 1239249:
          case 1239250: {
            prevDepthPrice_.AddEntriesFrom(ref input, _repeated_prevDepthPrice_codec);
            break;
          }
          case 1239440:
          case 1239442: {
            prevDepthPriceFlag_.AddEntriesFrom(ref input, _repeated_prevDepthPriceFlag_codec);
            break;
          }
          // 1272072 is 159009 times 8 plus wire type 0, and 1272074 is its packed form.
          case 1272072:
          case 1272074: {
            depthSize64_.AddEntriesFrom(ref input, _repeated_depthSize64_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DepthByOrder message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      ///*
      /// ** Specifies the action in regards to the current book.\n
      /// ** Valid values are:\n
      /// ** *NEW* - New order added to the book\n
      /// ** *CHANGE* - Change the size of the order\n
      /// ** *DELETE* - Remove the order\n
      /// 
      /// </summary>
      public enum UpdateType {
        /// <summary>
        /// Integers travel through the codec casts. A number read from the wire that matches no
        /// member still casts to an unnamed UpdateType value without an exception.
        /// </summary>
        [pbr::OriginalName("NEW")] New = 1,
        [pbr::OriginalName("CHANGE")] Change = 2,
        [pbr::OriginalName("DELETE")] Delete = 3,
      }

      /// <summary>
      ///*
      /// ** This is the buy/sell side indicator\n
      /// ** Valid values are:\n
      /// ** *BUY*\n
      /// ** *SELL*\n 
      /// 
      /// </summary>
      public enum TransactionType {
        /// <summary>
        /// Buy and Sell are sent as the integers 1 and 2. Any other integer read from the wire
        /// casts without error to an unnamed value.
        /// </summary>
        [pbr::OriginalName("BUY")] Buy = 1,
        [pbr::OriginalName("SELL")] Sell = 2,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code

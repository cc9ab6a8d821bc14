/*
 * Defines a protobuf request message for non-timed bars and carries its wire encoding, decoding,
 * copying, merging, equality and hashing. The scalar fields request_id, request_type and
 * contract_id track presence in the `_hasBits0` bit mask. The message-typed fields count as
 * present when they are non-null. `tick_types` is a repeated list of unsigned integers.
 * Serialization runs through `WriteTo`, `InternalWriteTo` and `CalculateSize`, while parsing runs
 * through `Parser`, `MergeFrom(CodedInputStream)` and `InternalMergeFrom`, which dispatches on
 * each field's tag. Fields the parser does not recognise are kept in `_unknownFields`, so writing
 * the message back out preserves them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Historical2
{
    /// <summary>
    /// Request for non-timed bars (tick, constant-volume, point &amp; figure, Renko, range).
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class NonTimedBarRequest : pb::IMessage<NonTimedBarRequest>, pb::IBufferMessage
    {
        /// <summary>
        /// The shared parser builds a fresh empty instance through this factory and then merges the
        /// input bytes into it, so each parse starts from all-default state.
        /// </summary>
        private static readonly pb::MessageParser<NonTimedBarRequest> _parser = new pb::MessageParser<NonTimedBarRequest>(() => new NonTimedBarRequest());
        /// <summary>
        /// Holds fields read from the wire that match no known tag. It stays null until the first
        /// such field arrives, and every method that touches it checks for null first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence mask for the three scalar fields: bit 1 is request_id, bit 2 is request_type
        /// and bit 4 is contract_id. A field whose bit is clear reads as its default and is neither
        /// written nor hashed.
        /// </summary>
        private int _hasBits0;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<NonTimedBarRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // The index 10 is this message's position in the descriptor's message list, so it must
            // stay in step with the order in which message types are declared there.
            get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NonTimedBarRequest()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NonTimedBarRequest(NonTimedBarRequest other) : this()
        {
            // Copying the mask keeps presence intact, so a field that was set to 0 stays "set" in
            // the copy and is still serialized.
            _hasBits0 = other._hasBits0;
            requestId_ = other.requestId_;
            requestType_ = other.requestType_;
            // Each sub-message is cloned instead of shared, so changing a nested value on the copy
            // never alters the source message.
            continuationParameters_ = other.continuationParameters_ != null ? other.continuationParameters_.Clone() : null;
            contractId_ = other.contractId_;
            barRange_ = other.barRange_ != null ? other.barRange_.Clone() : null;
            // The readonly list from the field initializer is replaced here by a cloned list,
            // which keeps the two messages' tick types independent.
            tickTypes_ = other.tickTypes_.Clone();
            constantVolumeBarParameters_ = other.constantVolumeBarParameters_ != null ? other.constantVolumeBarParameters_.Clone() : null;
            pointAndFigureParameters_ = other.pointAndFigureParameters_ != null ? other.pointAndFigureParameters_.Clone() : null;
            renkoBarParameters_ = other.renkoBarParameters_ != null ? other.renkoBarParameters_.Clone() : null;
            rangeBarParameters_ = other.rangeBarParameters_ != null ? other.rangeBarParameters_.Clone() : null;
            tickBarParameters_ = other.tickBarParameters_ != null ? other.tickBarParameters_.Clone() : null;
            // The unknown fields are cloned as well, so any unrecognised data survives a copy.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NonTimedBarRequest Clone()
        {
            // Deep copy through the copy constructor: scalars, presence bits, sub-messages, the
            // repeated list and unknown fields are all duplicated.
            return new NonTimedBarRequest(this);
        }

        /// <summary>Field number for the "request_id" field.</summary>
        public const int RequestIdFieldNumber = 1;
        /// <summary>
        /// The default returned while the field is unset. Because it is 0, an unset id and an id
        /// explicitly set to 0 read the same through the getter.
        /// </summary>
        private static readonly uint RequestIdDefaultValue = 0;
        private uint requestId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint RequestId
        {
            get
            {
                // The getter falls back to the default whenever bit 1 is clear, even if
                // `requestId_` still holds an older value after `ClearRequestId`.
                if ((_hasBits0 & 1) != 0) { return requestId_; }
                return RequestIdDefaultValue;
            }
            set
            {
                // Any assignment marks the field present, including 0, so a later write emits it
                // on the wire.
                _hasBits0 |= 1;
                requestId_ = value;
            }
        }

        /// <summary>Gets whether the "request_id" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasRequestId
        {
            get { return (_hasBits0 & 1) != 0; }
        }

        /// <summary>Clears the value of the "request_id" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearRequestId()
        {
            // Clears only bit 1 and leaves the stored value in place. For example, a mask of 7
            // becomes 6, after which the getter returns 0 and the field is skipped during
            // serialization.
            _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "request_type" field.</summary>
        public const int RequestTypeFieldNumber = 2;
        private static readonly uint RequestTypeDefaultValue = 0;
        private uint requestType_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint RequestType
        {
            get
            {
                // The getter uses the same rule as request_id but tests bit 2.
                if ((_hasBits0 & 2) != 0) { return requestType_; }
                return RequestTypeDefaultValue;
            }
            set
            {
                // Stored as a raw uint, not as the nested enum, so values outside 1–3 are accepted
                // and round-trip unchanged.
                _hasBits0 |= 2;
                requestType_ = value;
            }
        }

        /// <summary>Gets whether the "request_type" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasRequestType
        {
            get { return (_hasBits0 & 2) != 0; }
        }

        /// <summary>Clears the value of the "request_type" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearRequestType()
        {
            _hasBits0 &= ~2;
        }

        /// <summary>Field number for the "continuation_parameters" field.</summary>
        public const int ContinuationParametersFieldNumber = 3;
        /// <summary>
        /// Message-typed fields have no presence bit; a null reference means absent, and assigning
        /// null through the setter clears the field.
        /// </summary>
        private global::Historical2.ContinuationParameters continuationParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.ContinuationParameters ContinuationParameters
        {
            get { return continuationParameters_; }
            set { continuationParameters_ = value; }
        }

        /// <summary>Field number for the "contract_id" field.</summary>
        public const int ContractIdFieldNumber = 4;
        private static readonly uint ContractIdDefaultValue = 0;
        private uint contractId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint ContractId
        {
            get
            {
                // Uses bit 4 of the mask. An unset contract id reads as 0.
                if ((_hasBits0 & 4) != 0) { return contractId_; }
                return ContractIdDefaultValue;
            }
            set
            {
                _hasBits0 |= 4;
                contractId_ = value;
            }
        }

        /// <summary>Gets whether the "contract_id" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasContractId
        {
            get { return (_hasBits0 & 4) != 0; }
        }

        /// <summary>Clears the value of the "contract_id" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearContractId()
        {
            _hasBits0 &= ~4;
        }

        /// <summary>Field number for the "bar_range" field.</summary>
        public const int BarRangeFieldNumber = 5;
        /// <summary>
        /// The field counts as present exactly when it is non-null, and it is written under tag 42
        /// (field 5, length-delimited).
        /// </summary>
        private global::Historical2.BarRange barRange_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.BarRange BarRange
        {
            get { return barRange_; }
            set { barRange_ = value; }
        }

        /// <summary>Field number for the "tick_types" field.</summary>
        public const int TickTypesFieldNumber = 10;
        /// <summary>
        /// Tag 80 is field 10 with wire type 0 (10 × 8 + 0). With this codec, each element is
        /// written with its own tag rather than packed into one length-delimited block.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_tickTypes_codec = pb::FieldCodec.ForUInt32(80);
        /// <summary>
        /// Readonly and exposed without a setter, so callers change tick types by adding to or
        /// clearing this same list instead of assigning a new one.
        /// </summary>
        private readonly pbc::RepeatedField<uint> tickTypes_ = new pbc::RepeatedField<uint>();

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<uint> TickTypes
        {
            // Returns the live list, never a copy. An empty list means no tick types, and no bytes
            // are written for it.
            get { return tickTypes_; }
        }

        /// <summary>Field number for the "constant_volume_bar_parameters" field.</summary>
        public const int ConstantVolumeBarParametersFieldNumber = 6;
        /// <summary>
        /// Written under tag 50 (field 6, length-delimited) when non-null.
        /// </summary>
        private global::Historical2.ConstantVolumeBarParameters constantVolumeBarParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.ConstantVolumeBarParameters ConstantVolumeBarParameters
        {
            get { return constantVolumeBarParameters_; }
            set { constantVolumeBarParameters_ = value; }
        }

        /// <summary>Field number for the "point_and_figure_parameters" field.</summary>
        public const int PointAndFigureParametersFieldNumber = 7;
        /// <summary>
        /// Written under tag 58 (field 7, length-delimited) when non-null.
        /// </summary>
        private global::Historical2.PointAndFigureParameters pointAndFigureParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.PointAndFigureParameters PointAndFigureParameters
        {
            get { return pointAndFigureParameters_; }
            set { pointAndFigureParameters_ = value; }
        }

        /// <summary>Field number for the "renko_bar_parameters" field.</summary>
        public const int RenkoBarParametersFieldNumber = 8;
        /// <summary>
        /// Written under tag 66 (field 8, length-delimited) when non-null.
        /// </summary>
        private global::Historical2.RenkoBarParameters renkoBarParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.RenkoBarParameters RenkoBarParameters
        {
            get { return renkoBarParameters_; }
            set { renkoBarParameters_ = value; }
        }

        /// <summary>Field number for the "range_bar_parameters" field.</summary>
        public const int RangeBarParametersFieldNumber = 9;
        /// <summary>
        /// Written under tag 74 (field 9, length-delimited) when non-null.
        /// </summary>
        private global::Historical2.RangeBarParameters rangeBarParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.RangeBarParameters RangeBarParameters
        {
            get { return rangeBarParameters_; }
            set { rangeBarParameters_ = value; }
        }

        /// <summary>Field number for the "tick_bar_parameters" field.</summary>
        public const int TickBarParametersFieldNumber = 11;
        /// <summary>
        /// Field 11, written under tag 90, which is the last tag this message emits before any
        /// unknown fields.
        /// </summary>
        private global::Historical2.TickBarParameters tickBarParameters_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Historical2.TickBarParameters TickBarParameters
        {
            get { return tickBarParameters_; }
            set { tickBarParameters_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // A non-NonTimedBarRequest argument becomes null through `as`, so the typed overload
            // returns false for it.
            return Equals(other as NonTimedBarRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(NonTimedBarRequest other)
        {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Scalars are compared through their getters, so an unset field and a field set to 0
            // count as equal.
            if (RequestId != other.RequestId) return false;
            if (RequestType != other.RequestType) return false;
            // `object.Equals` treats two null sub-messages as equal and a null against a non-null
            // as unequal, and otherwise defers to the sub-message's own equality.
            if (!object.Equals(ContinuationParameters, other.ContinuationParameters)) return false;
            if (ContractId != other.ContractId) return false;
            if (!object.Equals(BarRange, other.BarRange)) return false;
            // The repeated fields are compared element by element in order, so [1, 2] and [2, 1]
            // are unequal.
            if (!tickTypes_.Equals(other.tickTypes_)) return false;
            if (!object.Equals(ConstantVolumeBarParameters, other.ConstantVolumeBarParameters)) return false;
            if (!object.Equals(PointAndFigureParameters, other.PointAndFigureParameters)) return false;
            if (!object.Equals(RenkoBarParameters, other.RenkoBarParameters)) return false;
            if (!object.Equals(RangeBarParameters, other.RangeBarParameters)) return false;
            if (!object.Equals(TickBarParameters, other.TickBarParameters)) return false;
            // Unknown fields also take part in equality, so two messages that differ only in
            // unrecognised data are unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Each present field is XORed into the hash. A scalar set to 0 contributes
            // 0.GetHashCode(), which is 0, so its hash matches the unset case, in line with Equals
            // treating the two as equal.
            int hash = 1;
            if (HasRequestId) hash ^= RequestId.GetHashCode();
            if (HasRequestType) hash ^= RequestType.GetHashCode();
            if (continuationParameters_ != null) hash ^= ContinuationParameters.GetHashCode();
            if (HasContractId) hash ^= ContractId.GetHashCode();
            if (barRange_ != null) hash ^= BarRange.GetHashCode();
            // The list is always mixed in, even when empty.
            hash ^= tickTypes_.GetHashCode();
            if (constantVolumeBarParameters_ != null) hash ^= ConstantVolumeBarParameters.GetHashCode();
            if (pointAndFigureParameters_ != null) hash ^= PointAndFigureParameters.GetHashCode();
            if (renkoBarParameters_ != null) hash ^= RenkoBarParameters.GetHashCode();
            if (rangeBarParameters_ != null) hash ^= RangeBarParameters.GetHashCode();
            if (tickBarParameters_ != null) hash ^= TickBarParameters.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // Produces a JSON-style text of the message for diagnostics and debugger display.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Hands the message to the output stream, which calls back into `InternalWriteTo`
            // below.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Fields are written in ascending field-number order, from 1 through 9, then the
            // repeated field 10, then 11, even though the properties above declare tick types
            // before field 6.
            if (HasRequestId) {
                // Tag 8 is field 1 with wire type 0 (varint). Tags 16 and 32 below follow the same
                // pattern for fields 2 and 4.
                output.WriteRawTag(8);
                output.WriteUInt32(RequestId);
            }
            if (HasRequestType) {
                output.WriteRawTag(16);
                output.WriteUInt32(RequestType);
            }
            if (continuationParameters_ != null) {
                // Tag 26 is field 3 with wire type 2. The nested message is written with a length
                // prefix followed by its bytes.
                output.WriteRawTag(26);
                output.WriteMessage(ContinuationParameters);
            }
            if (HasContractId) {
                output.WriteRawTag(32);
                output.WriteUInt32(ContractId);
            }
            if (barRange_ != null) {
                output.WriteRawTag(42);
                output.WriteMessage(BarRange);
            }
            if (constantVolumeBarParameters_ != null) {
                output.WriteRawTag(50);
                output.WriteMessage(ConstantVolumeBarParameters);
            }
            if (pointAndFigureParameters_ != null) {
                output.WriteRawTag(58);
                output.WriteMessage(PointAndFigureParameters);
            }
            if (renkoBarParameters_ != null) {
                output.WriteRawTag(66);
                output.WriteMessage(RenkoBarParameters);
            }
            if (rangeBarParameters_ != null) {
                output.WriteRawTag(74);
                output.WriteMessage(RangeBarParameters);
            }
            // Writes nothing when the list is empty; otherwise each value goes out with tag 80.
            tickTypes_.WriteTo(ref output, _repeated_tickTypes_codec);
            if (tickBarParameters_ != null) {
                output.WriteRawTag(90);
                output.WriteMessage(TickBarParameters);
            }
            // Unrecognised fields are written last, so a parse followed by a write keeps them,
            // although after the known fields.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // Must count exactly the bytes that `InternalWriteTo` emits, because length prefixes
            // for this message come from this total.
            int size = 0;
            if (HasRequestId) {
                // The leading 1 is the tag byte, since every tag here is below 128 and fits in one
                // varint byte. For example, RequestId = 300 needs a 2-byte varint, so it adds 3.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
            }
            if (HasRequestType) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestType);
            }
            if (continuationParameters_ != null) {
                // For sub-messages the library size covers the length prefix plus the body. The
                // extra 1 is the tag byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContinuationParameters);
            }
            if (HasContractId) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
            }
            if (barRange_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BarRange);
            }
            // The codec computes the repeated field's size; for this unpacked tag that is one tag
            // byte plus the varint size for each element, and 0 when the list is empty.
            size += tickTypes_.CalculateSize(_repeated_tickTypes_codec);
            if (constantVolumeBarParameters_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConstantVolumeBarParameters);
            }
            if (pointAndFigureParameters_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PointAndFigureParameters);
            }
            if (renkoBarParameters_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenkoBarParameters);
            }
            if (rangeBarParameters_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RangeBarParameters);
            }
            if (tickBarParameters_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(TickBarParameters);
            }
            if (_unknownFields != null) {
                // Adds the exact byte count of the preserved unknown fields, so the total still
                // matches the written output.
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(NonTimedBarRequest other)
        {
            // Merging null is a no-op and does not throw.
            if (other == null) {
                return;
            }
            // Scalars are copied only when the source has them set, so an unset field in `other`
            // never overwrites a value already here.
            if (other.HasRequestId) {
                RequestId = other.RequestId;
            }
            if (other.HasRequestType) {
                RequestType = other.RequestType;
            }
            if (other.continuationParameters_ != null) {
                // A missing sub-message is first created empty and then merged field by field, so
                // nested values already present here survive unless `other` sets them.
                if (continuationParameters_ == null) {
                    ContinuationParameters = new global::Historical2.ContinuationParameters();
                }
                ContinuationParameters.MergeFrom(other.ContinuationParameters);
            }
            if (other.HasContractId) {
                ContractId = other.ContractId;
            }
            if (other.barRange_ != null) {
                if (barRange_ == null) {
                    BarRange = new global::Historical2.BarRange();
                }
                BarRange.MergeFrom(other.BarRange);
            }
            // Tick types are appended, not replaced; merging [1, 2] into [3] yields [3, 1, 2], and
            // duplicates are kept.
            tickTypes_.Add(other.tickTypes_);
            if (other.constantVolumeBarParameters_ != null) {
                if (constantVolumeBarParameters_ == null) {
                    ConstantVolumeBarParameters = new global::Historical2.ConstantVolumeBarParameters();
                }
                ConstantVolumeBarParameters.MergeFrom(other.ConstantVolumeBarParameters);
            }
            if (other.pointAndFigureParameters_ != null) {
                if (pointAndFigureParameters_ == null) {
                    PointAndFigureParameters = new global::Historical2.PointAndFigureParameters();
                }
                PointAndFigureParameters.MergeFrom(other.PointAndFigureParameters);
            }
            if (other.renkoBarParameters_ != null) {
                if (renkoBarParameters_ == null) {
                    RenkoBarParameters = new global::Historical2.RenkoBarParameters();
                }
                RenkoBarParameters.MergeFrom(other.RenkoBarParameters);
            }
            if (other.rangeBarParameters_ != null) {
                if (rangeBarParameters_ == null) {
                    RangeBarParameters = new global::Historical2.RangeBarParameters();
                }
                RangeBarParameters.MergeFrom(other.RangeBarParameters);
            }
            if (other.tickBarParameters_ != null) {
                if (tickBarParameters_ == null) {
                    TickBarParameters = new global::Historical2.TickBarParameters();
                }
                TickBarParameters.MergeFrom(other.TickBarParameters);
            }
            // Unknown fields from both messages are combined into one set.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Reads the stream and merges into this instance through `InternalMergeFrom`, so
            // existing values are kept unless the input sets them.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // A tag of 0 means the input has ended, which stops the loop.
            while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 marks the end of a group, so parsing stops at it without consuming
                // anything further.
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    // Any tag not listed here is kept as an unknown field instead of being
                    // discarded, so it can be written out again later.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // When a scalar tag appears more than once, each read overwrites the
                        // previous one, so the last value wins.
                        RequestId = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        RequestType = input.ReadUInt32();
                        break;
                    }
                    case 26: {
                        // When a sub-message tag repeats, each occurrence is merged into the same
                        // instance instead of replacing it.
                        if (continuationParameters_ == null) {
                            ContinuationParameters = new global::Historical2.ContinuationParameters();
                        }
                        input.ReadMessage(ContinuationParameters);
                        break;
                    }
                    case 32: {
                        ContractId = input.ReadUInt32();
                        break;
                    }
                    case 42: {
                        if (barRange_ == null) {
                            BarRange = new global::Historical2.BarRange();
                        }
                        input.ReadMessage(BarRange);
                        break;
                    }
                    case 50: {
                        if (constantVolumeBarParameters_ == null) {
                            ConstantVolumeBarParameters = new global::Historical2.ConstantVolumeBarParameters();
                        }
                        input.ReadMessage(ConstantVolumeBarParameters);
                        break;
                    }
                    case 58: {
                        if (pointAndFigureParameters_ == null) {
                            PointAndFigureParameters = new global::Historical2.PointAndFigureParameters();
                        }
                        input.ReadMessage(PointAndFigureParameters);
                        break;
                    }
                    case 66: {
                        if (renkoBarParameters_ == null) {
                            RenkoBarParameters = new global::Historical2.RenkoBarParameters();
                        }
                        input.ReadMessage(RenkoBarParameters);
                        break;
                    }
                    case 74: {
                        if (rangeBarParameters_ == null) {
                            RangeBarParameters = new global::Historical2.RangeBarParameters();
                        }
                        input.ReadMessage(RangeBarParameters);
                        break;
                    }
                    // Tag 82 is field 10 sent packed (wire type 2) and tag 80 is the unpacked
                    // form; both are accepted, and the values are appended to the list in order.
                    case 82:
                    case 80: {
                        tickTypes_.AddEntriesFrom(ref input, _repeated_tickTypes_codec);
                        break;
                    }
                    case 90: {
                        if (tickBarParameters_ == null) {
                            TickBarParameters = new global::Historical2.TickBarParameters();
                        }
                        input.ReadMessage(TickBarParameters);
                        break;
                    }
                }
            }
        }

        /// <summary>Container for nested types declared in the NonTimedBarRequest message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static class Types
        {
            /// <summary>
            /// Named values for the request_type field; the field itself is a raw uint, so callers
            /// convert between this enum and the number.
            /// </summary>
            public enum RequestType
            {
                [pbr::OriginalName("REQUEST_TYPE_GET")] Get = 1,
                [pbr::OriginalName("REQUEST_TYPE_SUBSCRIBE")] Subscribe = 2,
                [pbr::OriginalName("REQUEST_TYPE_DROP")] Drop = 3,
            }
        }
    }
}

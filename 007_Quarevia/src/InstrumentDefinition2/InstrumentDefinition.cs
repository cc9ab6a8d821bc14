using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace InstrumentDefinition2
{
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class InstrumentDefinition : IMessage<InstrumentDefinition>, IMessage, IEquatable<InstrumentDefinition>, IDeepCloneable<InstrumentDefinition>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;

        private static readonly MessageParser<InstrumentDefinition> _parser = new MessageParser<InstrumentDefinition>(() => new InstrumentDefinition());
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<InstrumentDefinition> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get { return InstrumentDefinition2Reflection.Descriptor.MessageTypes[0]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InstrumentDefinition()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InstrumentDefinition(InstrumentDefinition other) : this()
        {
            _hasBits0 = other._hasBits0;
            underlyingContractSymbol_ = other.underlyingContractSymbol_;
            quareviaInstrumentType_ = other.quareviaInstrumentType_;
            maturityTimestamp_ = other.maturityTimestamp_ != null ? other.maturityTimestamp_.Clone() : null;
            exchangeInstrumentType_ = other.exchangeInstrumentType_;
            settlementMethod_ = other.settlementMethod_;
            strike_ = other.strike_;
            exerciseStyle_ = other.exerciseStyle_;
            pricingConvention_ = other.pricingConvention_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public InstrumentDefinition Clone()
        {
            return new InstrumentDefinition(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string UnderlyingContractSymbol
        {
            get { return underlyingContractSymbol_ ?? UnderlyingContractSymbolDefaultValue; }
            set
            {
                underlyingContractSymbol_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasUnderlyingContractSymbol
        {
            get { return underlyingContractSymbol_ != null; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearUnderlyingContractSymbol()
        {
            underlyingContractSymbol_ = null;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint QuareviaInstrumentType
        {
            get {
                if ((_hasBits0 & 1) != 0)
                {
                    return quareviaInstrumentType_;
                }
                else
                {
                    return QuareviaInstrumentTypeDefaultValue;
                }
            }
            set
            {
                _hasBits0 |= 1;
                quareviaInstrumentType_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasQuareviaInstrumentType
        {
            get { return (_hasBits0 & 1) != 0; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearQuareviaInstrumentType()
        {
            _hasBits0 &= ~1;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Google.Protobuf.WellKnownTypes.Timestamp MaturityTimestamp
        {
            get { return maturityTimestamp_; }
            set
            {
                maturityTimestamp_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ExchangeInstrumentType
        {
            get { return exchangeInstrumentType_ ?? ExchangeInstrumentTypeDefaultValue; }
            set
            {
                exchangeInstrumentType_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasExchangeInstrumentType
        {
            get { return exchangeInstrumentType_ != null; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearExchangeInstrumentType()
        {
            exchangeInstrumentType_ = null;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint SettlementMethod
        {
            get {
                if ((_hasBits0 & 2) != 0)
                {
                    return settlementMethod_;
                }
                else
                {
                    return SettlementMethodDefaultValue;
                }
            }
            set
            {
                _hasBits0 |= 2;
                settlementMethod_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasSettlementMethod
        {
            get { return (_hasBits0 & 2) != 0; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearSettlementMethod()
        {
            _hasBits0 &= ~2;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public double Strike
        {
            get {
                if ((_hasBits0 & 4) != 0)
                {
                    return strike_;
                }
                else
                {
                    return StrikeDefaultValue;
                }
            }
            set
            {
                _hasBits0 |= 4;
                strike_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasStrike
        {
            get { return (_hasBits0 & 4) != 0; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearStrike()
        {
            _hasBits0 &= ~4;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint ExerciseStyle
        {
            get {
                if ((_hasBits0 & 8) != 0)
                {
                    return exerciseStyle_;
                }
                else
                {
                    return ExerciseStyleDefaultValue;
                }
            }
            set
            {
                _hasBits0 |= 8;
                exerciseStyle_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasExerciseStyle
        {
            get { return (_hasBits0 & 8) != 0; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearExerciseStyle()
        {
            _hasBits0 &= ~8;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint PricingConvention
        {
            get {
                if ((_hasBits0 & 16) != 0)
                {
                    return pricingConvention_;
                }
                else
                {
                    return PricingConventionDefaultValue;
                }
            }
            set
            {
                _hasBits0 |= 16;
                pricingConvention_ = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasPricingConvention
        {
            get { return (_hasBits0 & 16) != 0; }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearPricingConvention()
        {
            _hasBits0 &= ~16;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as InstrumentDefinition);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(InstrumentDefinition other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (UnderlyingContractSymbol != other.UnderlyingContractSymbol) return false;
            if (QuareviaInstrumentType != other.QuareviaInstrumentType) return false;
            if (!object.Equals(MaturityTimestamp, other.MaturityTimestamp)) return false;
            if (ExchangeInstrumentType != other.ExchangeInstrumentType) return false;
            if (SettlementMethod != other.SettlementMethod) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Strike, other.Strike)) return false;
            if (ExerciseStyle != other.ExerciseStyle) return false;
            if (PricingConvention != other.PricingConvention) return false;
            if (!object.Equals(_unknownFields, other._unknownFields))
            {
                return false;
            }
            return true;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (HasUnderlyingContractSymbol) hash ^= UnderlyingContractSymbol.GetHashCode();
            if (HasQuareviaInstrumentType) hash ^= QuareviaInstrumentType.GetHashCode();
            if (maturityTimestamp_ != null) hash ^= MaturityTimestamp.GetHashCode();
            if (HasExchangeInstrumentType) hash ^= ExchangeInstrumentType.GetHashCode();
            if (HasSettlementMethod) hash ^= SettlementMethod.GetHashCode();
            if (HasStrike) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Strike);
            if (HasExerciseStyle) hash ^= ExerciseStyle.GetHashCode();
            if (HasPricingConvention) hash ^= PricingConvention.GetHashCode();
            if (_unknownFields != null)   hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
        {
            if (HasUnderlyingContractSymbol) {
                output.WriteRawTag(10);
                output.WriteString(UnderlyingContractSymbol);
            }
            if (HasQuareviaInstrumentType) {
                output.WriteRawTag(16);
                output.WriteUInt32(QuareviaInstrumentType);
            }
            if (maturityTimestamp_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(MaturityTimestamp);
            }
            if (HasExchangeInstrumentType) {
                output.WriteRawTag(34);
                output.WriteString(ExchangeInstrumentType);
            }
            if (HasSettlementMethod) {
                output.WriteRawTag(40);
                output.WriteUInt32(SettlementMethod);
            }
            if (HasStrike) {
                output.WriteRawTag(49);
                output.WriteDouble(Strike);
            }
            if (HasExerciseStyle) {
                output.WriteRawTag(56);
                output.WriteUInt32(ExerciseStyle);
            }
            if (HasPricingConvention) {
                output.WriteRawTag(64);
                output.WriteUInt32(PricingConvention);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (HasUnderlyingContractSymbol) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UnderlyingContractSymbol);
            }
            if (HasQuareviaInstrumentType) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(QuareviaInstrumentType);
            }
            if (maturityTimestamp_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MaturityTimestamp);
            }
            if (HasExchangeInstrumentType) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ExchangeInstrumentType);
            }
            if (HasSettlementMethod) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(SettlementMethod);
            }
            if (HasStrike) {
                size += 8 + 1;
            }
            if (HasExerciseStyle) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(ExerciseStyle);
            }
            if (HasPricingConvention) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(PricingConvention);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(InstrumentDefinition other)
        {
            if (other == null)
            {
                return;
            }
            if (other.HasUnderlyingContractSymbol) {
                UnderlyingContractSymbol = other.UnderlyingContractSymbol;
            }
            if (other.HasQuareviaInstrumentType) {
                QuareviaInstrumentType = other.QuareviaInstrumentType;
            }
            if (other.maturityTimestamp_ != null) {
                if (maturityTimestamp_ == null) {
                    MaturityTimestamp = new Google.Protobuf.WellKnownTypes.Timestamp();
                }
                MaturityTimestamp.MergeFrom(other.MaturityTimestamp);
            }
            if (other.HasExchangeInstrumentType) {
                ExchangeInstrumentType = other.ExchangeInstrumentType;
            }
            if (other.HasSettlementMethod) {
                SettlementMethod = other.SettlementMethod;
            }
            if (other.HasStrike) {
                Strike = other.Strike;
            }
            if (other.HasExerciseStyle) {
                ExerciseStyle = other.ExerciseStyle;
            }
            if (other.HasPricingConvention) {
                PricingConvention = other.PricingConvention;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                if ((tag & 7) == 4) {
                    // Abort on any end group tag.
                    return;
                }
                switch(tag) {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        UnderlyingContractSymbol = input.ReadString();
                        break;
                    case 16:
                        QuareviaInstrumentType = input.ReadUInt32();
                        break;
                    case 26:
                        if (maturityTimestamp_ == null) {
                            MaturityTimestamp = new Google.Protobuf.WellKnownTypes.Timestamp();
                        }
                        input.ReadMessage(MaturityTimestamp);
                        break;
                    case 34:
                        ExchangeInstrumentType = input.ReadString();
                        break;
                    case 40:
                        SettlementMethod = input.ReadUInt32();
                        break;
                    case 49:
                        Strike = input.ReadDouble();
                        break;
                    case 56:
                        ExerciseStyle = input.ReadUInt32();
                        break;
                    case 64:
                        PricingConvention = input.ReadUInt32();
                        break;
                }
            }
        }

        private int _hasBits0;
        private static readonly string UnderlyingContractSymbolDefaultValue = "";
        private string underlyingContractSymbol_;
        public const int UnderlyingContractSymbolFieldNumber = 1;
        private static readonly uint QuareviaInstrumentTypeDefaultValue = 0u;
        private uint quareviaInstrumentType_;
        public const int QuareviaInstrumentTypeFieldNumber = 2;
        private Google.Protobuf.WellKnownTypes.Timestamp maturityTimestamp_;
        public const int MaturityTimestampFieldNumber = 3;
        private static readonly string ExchangeInstrumentTypeDefaultValue = "";
        private string exchangeInstrumentType_;
        public const int ExchangeInstrumentTypeFieldNumber = 4;
        private static readonly uint SettlementMethodDefaultValue = 0u;
        private uint settlementMethod_;
        public const int SettlementMethodFieldNumber = 5;
        private static readonly double StrikeDefaultValue = 0D;
        private double strike_;
        public const int StrikeFieldNumber = 6;
        private static readonly uint ExerciseStyleDefaultValue = 0u;
        private uint exerciseStyle_;
        public const int ExerciseStyleFieldNumber = 7;
        private static readonly uint PricingConventionDefaultValue = 0u;
        private uint pricingConvention_;
        public const int PricingConventionFieldNumber = 8;
    }
}

using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace MetadataAdmin2
{
    /// <summary>
    /// Request to publish a contract with its dates, contributor parameters and related contract ids.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class PublishContract : IMessage<PublishContract>, IBufferMessage
    {
        private static readonly MessageParser<PublishContract> _parser = new MessageParser<PublishContract>(() => new PublishContract());
        private UnknownFieldSet _unknownFields;
        private int _hasBits0;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<PublishContract> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return MetadataAdmin2Reflection.Descriptor.MessageTypes[8]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PublishContract()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PublishContract(PublishContract other) : this()
        {
            _hasBits0 = other._hasBits0;
            securityId_ = other.securityId_;
            expirationDate_ = other.expirationDate_;
            sourceContractId_ = other.sourceContractId_;
            firstNoticeDate_ = other.firstNoticeDate_;
            lastDeliveryDate_ = other.lastDeliveryDate_;
            contributorParameters_ = other.contributorParameters_.Clone();
            description_ = other.description_;
            preview_ = other.preview_;
            previousContractId_ = other.previousContractId_;
            currencyRateContractId_ = other.currencyRateContractId_;
            currencyHedgeContractId_ = other.currencyHedgeContractId_;
            hedgeWithContractId_ = other.hedgeWithContractId_;
            clearedFields_ = other.clearedFields_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PublishContract Clone()
        {
            return new PublishContract(this);
        }

        /// <summary>Field number for the "security_id" field.</summary>
        public const int SecurityIdFieldNumber = 1;
        private static readonly string SecurityIdDefaultValue = "";
        private string securityId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string SecurityId
        {
            get { return securityId_ ?? SecurityIdDefaultValue; }
            set { securityId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasSecurityId
        {
            get { return securityId_ != null; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearSecurityId()
        {
            securityId_ = null;
        }

        /// <summary>Field number for the "expiration_date" field.</summary>
        public const int ExpirationDateFieldNumber = 3;
        private static readonly long ExpirationDateDefaultValue = 0L;
        private long expirationDate_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long ExpirationDate
        {
            get
            {
                if ((_hasBits0 & 1) != 0) { return expirationDate_; } else { return ExpirationDateDefaultValue; }
            }
            set
            {
                _hasBits0 |= 1;
                expirationDate_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasExpirationDate
        {
            get { return (_hasBits0 & 1) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearExpirationDate()
        {
            _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "source_contract_id" field.</summary>
        public const int SourceContractIdFieldNumber = 4;
        private static readonly uint SourceContractIdDefaultValue = 0;
        private uint sourceContractId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint SourceContractId
        {
            get
            {
                if ((_hasBits0 & 2) != 0) { return sourceContractId_; } else { return SourceContractIdDefaultValue; }
            }
            set
            {
                _hasBits0 |= 2;
                sourceContractId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasSourceContractId
        {
            get { return (_hasBits0 & 2) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearSourceContractId()
        {
            _hasBits0 &= ~2;
        }

        /// <summary>Field number for the "first_notice_date" field.</summary>
        public const int FirstNoticeDateFieldNumber = 5;
        private static readonly long FirstNoticeDateDefaultValue = 0L;
        private long firstNoticeDate_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long FirstNoticeDate
        {
            get
            {
                if ((_hasBits0 & 4) != 0) { return firstNoticeDate_; } else { return FirstNoticeDateDefaultValue; }
            }
            set
            {
                _hasBits0 |= 4;
                firstNoticeDate_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasFirstNoticeDate
        {
            get { return (_hasBits0 & 4) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearFirstNoticeDate()
        {
            _hasBits0 &= ~4;
        }

        /// <summary>Field number for the "last_delivery_date" field.</summary>
        public const int LastDeliveryDateFieldNumber = 6;
        private static readonly long LastDeliveryDateDefaultValue = 0L;
        private long lastDeliveryDate_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long LastDeliveryDate
        {
            get
            {
                if ((_hasBits0 & 8) != 0) { return lastDeliveryDate_; } else { return LastDeliveryDateDefaultValue; }
            }
            set
            {
                _hasBits0 |= 8;
                lastDeliveryDate_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasLastDeliveryDate
        {
            get { return (_hasBits0 & 8) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearLastDeliveryDate()
        {
            _hasBits0 &= ~8;
        }

        /// <summary>Field number for the "contributor_parameters" field.</summary>
        public const int ContributorParametersFieldNumber = 7;
        private static readonly FieldCodec<global::MetadataAdmin2.ContributorParameters> _repeated_contributorParameters_codec
            = FieldCodec.ForMessage(58, global::MetadataAdmin2.ContributorParameters.Parser);
        private readonly RepeatedField<global::MetadataAdmin2.ContributorParameters> contributorParameters_ = new RepeatedField<global::MetadataAdmin2.ContributorParameters>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RepeatedField<global::MetadataAdmin2.ContributorParameters> ContributorParameters
        {
            get { return contributorParameters_; }
        }

        /// <summary>Field number for the "description" field.</summary>
        public const int DescriptionFieldNumber = 8;
        private static readonly string DescriptionDefaultValue = "";
        private string description_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Description
        {
            get { return description_ ?? DescriptionDefaultValue; }
            set { description_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasDescription
        {
            get { return description_ != null; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearDescription()
        {
            description_ = null;
        }

        /// <summary>Field number for the "preview" field.</summary>
        public const int PreviewFieldNumber = 9;
        private static readonly bool PreviewDefaultValue = false;
        private bool preview_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Preview
        {
            get
            {
                if ((_hasBits0 & 16) != 0) { return preview_; } else { return PreviewDefaultValue; }
            }
            set
            {
                _hasBits0 |= 16;
                preview_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasPreview
        {
            get { return (_hasBits0 & 16) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearPreview()
        {
            _hasBits0 &= ~16;
        }

        /// <summary>Field number for the "previous_contract_id" field.</summary>
        public const int PreviousContractIdFieldNumber = 10;
        private static readonly uint PreviousContractIdDefaultValue = 0;
        private uint previousContractId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint PreviousContractId
        {
            get
            {
                if ((_hasBits0 & 32) != 0) { return previousContractId_; } else { return PreviousContractIdDefaultValue; }
            }
            set
            {
                _hasBits0 |= 32;
                previousContractId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasPreviousContractId
        {
            get { return (_hasBits0 & 32) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearPreviousContractId()
        {
            _hasBits0 &= ~32;
        }

        /// <summary>Field number for the "currency_rate_contract_id" field.</summary>
        public const int CurrencyRateContractIdFieldNumber = 12;
        private static readonly uint CurrencyRateContractIdDefaultValue = 0;
        private uint currencyRateContractId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint CurrencyRateContractId
        {
            get
            {
                if ((_hasBits0 & 64) != 0) { return currencyRateContractId_; } else { return CurrencyRateContractIdDefaultValue; }
            }
            set
            {
                _hasBits0 |= 64;
                currencyRateContractId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCurrencyRateContractId
        {
            get { return (_hasBits0 & 64) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearCurrencyRateContractId()
        {
            _hasBits0 &= ~64;
        }

        /// <summary>Field number for the "currency_hedge_contract_id" field.</summary>
        public const int CurrencyHedgeContractIdFieldNumber = 13;
        private static readonly uint CurrencyHedgeContractIdDefaultValue = 0;
        private uint currencyHedgeContractId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint CurrencyHedgeContractId
        {
            get
            {
                if ((_hasBits0 & 128) != 0) { return currencyHedgeContractId_; } else { return CurrencyHedgeContractIdDefaultValue; }
            }
            set
            {
                _hasBits0 |= 128;
                currencyHedgeContractId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCurrencyHedgeContractId
        {
            get { return (_hasBits0 & 128) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearCurrencyHedgeContractId()
        {
            _hasBits0 &= ~128;
        }

        /// <summary>Field number for the "hedge_with_contract_id" field.</summary>
        public const int HedgeWithContractIdFieldNumber = 14;
        private static readonly uint HedgeWithContractIdDefaultValue = 0;
        private uint hedgeWithContractId_;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint HedgeWithContractId
        {
            get
            {
                if ((_hasBits0 & 256) != 0) { return hedgeWithContractId_; } else { return HedgeWithContractIdDefaultValue; }
            }
            set
            {
                _hasBits0 |= 256;
                hedgeWithContractId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasHedgeWithContractId
        {
            get { return (_hasBits0 & 256) != 0; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearHedgeWithContractId()
        {
            _hasBits0 &= ~256;
        }

        /// <summary>Field number for the "cleared_fields" field.</summary>
        public const int ClearedFieldsFieldNumber = 11;
        private static readonly FieldCodec<uint> _repeated_clearedFields_codec = FieldCodec.ForUInt32(88);
        private readonly RepeatedField<uint> clearedFields_ = new RepeatedField<uint>();

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RepeatedField<uint> ClearedFields
        {
            get { return clearedFields_; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as PublishContract);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PublishContract other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (SecurityId != other.SecurityId) return false;
            if (ExpirationDate != other.ExpirationDate) return false;
            if (SourceContractId != other.SourceContractId) return false;
            if (FirstNoticeDate != other.FirstNoticeDate) return false;
            if (LastDeliveryDate != other.LastDeliveryDate) return false;
            if (!contributorParameters_.Equals(other.contributorParameters_)) return false;
            if (Description != other.Description) return false;
            if (Preview != other.Preview) return false;
            if (PreviousContractId != other.PreviousContractId) return false;
            if (CurrencyRateContractId != other.CurrencyRateContractId) return false;
            if (CurrencyHedgeContractId != other.CurrencyHedgeContractId) return false;
            if (HedgeWithContractId != other.HedgeWithContractId) return false;
            if (!clearedFields_.Equals(other.clearedFields_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (HasSecurityId) hash ^= SecurityId.GetHashCode();
            if (HasExpirationDate) hash ^= ExpirationDate.GetHashCode();
            if (HasSourceContractId) hash ^= SourceContractId.GetHashCode();
            if (HasFirstNoticeDate) hash ^= FirstNoticeDate.GetHashCode();
            if (HasLastDeliveryDate) hash ^= LastDeliveryDate.GetHashCode();
            hash ^= contributorParameters_.GetHashCode();
            if (HasDescription) hash ^= Description.GetHashCode();
            if (HasPreview) hash ^= Preview.GetHashCode();
            if (HasPreviousContractId) hash ^= PreviousContractId.GetHashCode();
            if (HasCurrencyRateContractId) hash ^= CurrencyRateContractId.GetHashCode();
            if (HasCurrencyHedgeContractId) hash ^= CurrencyHedgeContractId.GetHashCode();
            if (HasHedgeWithContractId) hash ^= HedgeWithContractId.GetHashCode();
            hash ^= clearedFields_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (HasSecurityId)
            {
                output.WriteRawTag(10);
                output.WriteString(SecurityId);
            }
            if (HasExpirationDate)
            {
                output.WriteRawTag(24);
                output.WriteSInt64(ExpirationDate);
            }
            if (HasSourceContractId)
            {
                output.WriteRawTag(32);
                output.WriteUInt32(SourceContractId);
            }
            if (HasFirstNoticeDate)
            {
                output.WriteRawTag(40);
                output.WriteSInt64(FirstNoticeDate);
            }
            if (HasLastDeliveryDate)
            {
                output.WriteRawTag(48);
                output.WriteSInt64(LastDeliveryDate);
            }
            contributorParameters_.WriteTo(ref output, _repeated_contributorParameters_codec);
            if (HasDescription)
            {
                output.WriteRawTag(66);
                output.WriteString(Description);
            }
            if (HasPreview)
            {
                output.WriteRawTag(72);
                output.WriteBool(Preview);
            }
            if (HasPreviousContractId)
            {
                output.WriteRawTag(80);
                output.WriteUInt32(PreviousContractId);
            }
            clearedFields_.WriteTo(ref output, _repeated_clearedFields_codec);
            if (HasCurrencyRateContractId)
            {
                output.WriteRawTag(96);
                output.WriteUInt32(CurrencyRateContractId);
            }
            if (HasCurrencyHedgeContractId)
            {
                output.WriteRawTag(104);
                output.WriteUInt32(CurrencyHedgeContractId);
            }
            if (HasHedgeWithContractId)
            {
                output.WriteRawTag(112);
                output.WriteUInt32(HedgeWithContractId);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (HasSecurityId)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(SecurityId);
            }
            if (HasExpirationDate)
            {
                size += 1 + CodedOutputStream.ComputeSInt64Size(ExpirationDate);
            }
            if (HasSourceContractId)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(SourceContractId);
            }
            if (HasFirstNoticeDate)
            {
                size += 1 + CodedOutputStream.ComputeSInt64Size(FirstNoticeDate);
            }
            if (HasLastDeliveryDate)
            {
                size += 1 + CodedOutputStream.ComputeSInt64Size(LastDeliveryDate);
            }
            size += contributorParameters_.CalculateSize(_repeated_contributorParameters_codec);
            if (HasDescription)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Description);
            }
            if (HasPreview)
            {
                size += 1 + 1;
            }
            if (HasPreviousContractId)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(PreviousContractId);
            }
            if (HasCurrencyRateContractId)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(CurrencyRateContractId);
            }
            if (HasCurrencyHedgeContractId)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(CurrencyHedgeContractId);
            }
            if (HasHedgeWithContractId)
            {
                size += 1 + CodedOutputStream.ComputeUInt32Size(HedgeWithContractId);
            }
            size += clearedFields_.CalculateSize(_repeated_clearedFields_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PublishContract other)
        {
            if (other == null)
            {
                return;
            }
            if (other.HasSecurityId)
            {
                SecurityId = other.SecurityId;
            }
            if (other.HasExpirationDate)
            {
                ExpirationDate = other.ExpirationDate;
            }
            if (other.HasSourceContractId)
            {
                SourceContractId = other.SourceContractId;
            }
            if (other.HasFirstNoticeDate)
            {
                FirstNoticeDate = other.FirstNoticeDate;
            }
            if (other.HasLastDeliveryDate)
            {
                LastDeliveryDate = other.LastDeliveryDate;
            }
            contributorParameters_.Add(other.contributorParameters_);
            if (other.HasDescription)
            {
                Description = other.Description;
            }
            if (other.HasPreview)
            {
                Preview = other.Preview;
            }
            if (other.HasPreviousContractId)
            {
                PreviousContractId = other.PreviousContractId;
            }
            if (other.HasCurrencyRateContractId)
            {
                CurrencyRateContractId = other.CurrencyRateContractId;
            }
            if (other.HasCurrencyHedgeContractId)
            {
                CurrencyHedgeContractId = other.CurrencyHedgeContractId;
            }
            if (other.HasHedgeWithContractId)
            {
                HedgeWithContractId = other.HedgeWithContractId;
            }
            clearedFields_.Add(other.clearedFields_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        SecurityId = input.ReadString();
                        break;
                    case 24:
                        ExpirationDate = input.ReadSInt64();
                        break;
                    case 32:
                        SourceContractId = input.ReadUInt32();
                        break;
                    case 40:
                        FirstNoticeDate = input.ReadSInt64();
                        break;
                    case 48:
                        LastDeliveryDate = input.ReadSInt64();
                        break;
                    case 58:
                        contributorParameters_.AddEntriesFrom(ref input, _repeated_contributorParameters_codec);
                        break;
                    case 66:
                        Description = input.ReadString();
                        break;
                    case 72:
                        Preview = input.ReadBool();
                        break;
                    case 80:
                        PreviousContractId = input.ReadUInt32();
                        break;
                    case 90:
                    case 88:
                        clearedFields_.AddEntriesFrom(ref input, _repeated_clearedFields_codec);
                        break;
                    case 96:
                        CurrencyRateContractId = input.ReadUInt32();
                        break;
                    case 104:
                        CurrencyHedgeContractId = input.ReadUInt32();
                        break;
                    case 112:
                        HedgeWithContractId = input.ReadUInt32();
                        break;
                }
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;

namespace Otc1
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class BalanceItem : IExtendableMessage<BalanceItem>, IMessage<BalanceItem>, IMessage, IEquatable<BalanceItem>, IDeepCloneable<BalanceItem>, IBufferMessage
    {
        private static readonly MessageParser<BalanceItem> _parser = new MessageParser<BalanceItem>(() => new BalanceItem());
        private static readonly bool DeletedDefaultValue = false;
        private static readonly string UsernameDefaultValue = "";
        private static readonly string CommentDefaultValue = "";
        private static readonly uint ContractIdDefaultValue = 0u;

        private UnknownFieldSet _unknownFields;
        private ExtensionSet<BalanceItem> _extensions;
        private int _hasBits0;

        public const int ItemKeyFieldNumber = 1;
        private BalanceItemKey itemKey_;
        public const int DeletedFieldNumber = 2;
        private bool deleted_;
        public const int UtcTimestampFieldNumber = 3;
        private Timestamp utcTimestamp_;
        public const int UnitsFieldNumber = 4;
        private Quarevia.Decimal units_;
        public const int OpenUnitsFieldNumber = 5;
        private Quarevia.Decimal openUnits_;
        public const int UnitsNameFieldNumber = 6;
        private Shared1.Text unitsName_;
        public const int UsernameFieldNumber = 7;
        private string username_;
        public const int CommentFieldNumber = 8;
        private string comment_;
        public const int ContractIdFieldNumber = 9;
        private uint contractId_;

        private ExtensionSet<BalanceItem> _Extensions => _extensions;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<BalanceItem> Parser => _parser;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => Otc1Reflection.Descriptor.MessageTypes[14];

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public BalanceItem()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public BalanceItem(BalanceItem other) : this()
        {
            _hasBits0 = other._hasBits0;
            itemKey_ = other.itemKey_ != null ? other.itemKey_.Clone() : null;
            deleted_ = other.deleted_;
            utcTimestamp_ = other.utcTimestamp_ != null ? other.utcTimestamp_.Clone() : null;
            units_ = other.units_ != null ? other.units_.Clone() : null;
            openUnits_ = other.openUnits_ != null ? other.openUnits_.Clone() : null;
            unitsName_ = other.unitsName_ != null ? other.unitsName_.Clone() : null;
            username_ = other.username_;
            comment_ = other.comment_;
            contractId_ = other.contractId_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
            _extensions = ExtensionSet.Clone(other._extensions);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public BalanceItem Clone() => new BalanceItem(this);

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public BalanceItemKey ItemKey
        {
            get => itemKey_;
            set => itemKey_ = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Deleted
        {
            get => (_hasBits0 & 1) != 0 ? deleted_ : DeletedDefaultValue;
            set
            {
                _hasBits0 |= 1;
                deleted_ = value;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasDeleted => (_hasBits0 & 1) != 0;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearDeleted()
        {
            _hasBits0 &= ~1;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Timestamp UtcTimestamp
        {
            get => utcTimestamp_;
            set => utcTimestamp_ = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Quarevia.Decimal Units
        {
            get => units_;
            set => units_ = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Quarevia.Decimal OpenUnits
        {
            get => openUnits_;
            set => openUnits_ = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Shared1.Text UnitsName
        {
            get => unitsName_;
            set => unitsName_ = value;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string Username
        {
            get => username_ ?? UsernameDefaultValue;
            set => username_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasUsername => username_ != null;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearUsername()
        {
            username_ = null;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string Comment
        {
            get => comment_ ?? CommentDefaultValue;
            set => comment_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasComment => comment_ != null;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearComment()
        {
            comment_ = null;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public uint ContractId
        {
            get => (_hasBits0 & 2) != 0 ? contractId_ : ContractIdDefaultValue;
            set
            {
                _hasBits0 |= 2;
                contractId_ = value;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasContractId => (_hasBits0 & 2) != 0;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearContractId()
        {
            _hasBits0 &= ~2;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other) => Equals(other as BalanceItem);

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(BalanceItem other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (!object.Equals(ItemKey, other.ItemKey)) return false;
            if (Deleted != other.Deleted) return false;
            if (!object.Equals(UtcTimestamp, other.UtcTimestamp)) return false;
            if (!object.Equals(Units, other.Units)) return false;
            if (!object.Equals(OpenUnits, other.OpenUnits)) return false;
            if (!object.Equals(UnitsName, other.UnitsName)) return false;
            if (Username != other.Username) return false;
            if (Comment != other.Comment) return false;
            if (ContractId != other.ContractId) return false;
            if (!object.Equals(_extensions, other._extensions)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (itemKey_ != null) hash ^= ItemKey.GetHashCode();
            if (HasDeleted) hash ^= Deleted.GetHashCode();
            if (utcTimestamp_ != null) hash ^= UtcTimestamp.GetHashCode();
            if (units_ != null) hash ^= Units.GetHashCode();
            if (openUnits_ != null) hash ^= OpenUnits.GetHashCode();
            if (unitsName_ != null) hash ^= UnitsName.GetHashCode();
            if (HasUsername) hash ^= Username.GetHashCode();
            if (HasComment) hash ^= Comment.GetHashCode();
            if (HasContractId) hash ^= ContractId.GetHashCode();
            if (_extensions != null) hash ^= _extensions.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (itemKey_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ItemKey);
            }
            if (HasDeleted)
            {
                output.WriteRawTag(16);
                output.WriteBool(Deleted);
            }
            if (utcTimestamp_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(UtcTimestamp);
            }
            if (units_ != null)
            {
                output.WriteRawTag(34);
                output.WriteMessage(Units);
            }
            if (openUnits_ != null)
            {
                output.WriteRawTag(42);
                output.WriteMessage(OpenUnits);
            }
            if (unitsName_ != null)
            {
                output.WriteRawTag(50);
                output.WriteMessage(UnitsName);
            }
            if (HasUsername)
            {
                output.WriteRawTag(58);
                output.WriteString(Username);
            }
            if (HasComment)
            {
                output.WriteRawTag(66);
                output.WriteString(Comment);
            }
            if (HasContractId)
            {
                output.WriteRawTag(72);
                output.WriteUInt32(ContractId);
            }
            if (_extensions != null)
            {
                _extensions.WriteTo(ref output);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (itemKey_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ItemKey);
            if (HasDeleted) size += 1 + 1;
            if (utcTimestamp_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(UtcTimestamp);
            if (units_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Units);
            if (openUnits_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(OpenUnits);
            if (unitsName_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(UnitsName);
            if (HasUsername) size += 1 + CodedOutputStream.ComputeStringSize(Username);
            if (HasComment) size += 1 + CodedOutputStream.ComputeStringSize(Comment);
            if (HasContractId) size += 1 + CodedOutputStream.ComputeUInt32Size(ContractId);
            if (_extensions != null) size += _extensions.CalculateSize();
            if (_unknownFields != null) size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(BalanceItem other)
        {
            if (other == null)
            {
                return;
            }
            if (other.itemKey_ != null)
            {
                if (itemKey_ == null)
                {
                    ItemKey = new BalanceItemKey();
                }
                ItemKey.MergeFrom(other.ItemKey);
            }
            if (other.HasDeleted)
            {
                Deleted = other.Deleted;
            }
            if (other.utcTimestamp_ != null)
            {
                if (utcTimestamp_ == null)
                {
                    UtcTimestamp = new Timestamp();
                }
                UtcTimestamp.MergeFrom(other.UtcTimestamp);
            }
            if (other.units_ != null)
            {
                if (units_ == null)
                {
                    Units = new Quarevia.Decimal();
                }
                Units.MergeFrom(other.Units);
            }
            if (other.openUnits_ != null)
            {
                if (openUnits_ == null)
                {
                    OpenUnits = new Quarevia.Decimal();
                }
                OpenUnits.MergeFrom(other.OpenUnits);
            }
            if (other.unitsName_ != null)
            {
                if (unitsName_ == null)
                {
                    UnitsName = new Shared1.Text();
                }
                UnitsName.MergeFrom(other.UnitsName);
            }
            if (other.HasUsername)
            {
                Username = other.Username;
            }
            if (other.HasComment)
            {
                Comment = other.Comment;
            }
            if (other.HasContractId)
            {
                ContractId = other.ContractId;
            }
            ExtensionSet.MergeFrom(ref _extensions, other._extensions);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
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
                    case 10:
                        if (itemKey_ == null)
                        {
                            ItemKey = new BalanceItemKey();
                        }
                        input.ReadMessage(ItemKey);
                        break;
                    case 16:
                        Deleted = input.ReadBool();
                        break;
                    case 26:
                        if (utcTimestamp_ == null)
                        {
                            UtcTimestamp = new Timestamp();
                        }
                        input.ReadMessage(UtcTimestamp);
                        break;
                    case 34:
                        if (units_ == null)
                        {
                            Units = new Quarevia.Decimal();
                        }
                        input.ReadMessage(Units);
                        break;
                    case 42:
                        if (openUnits_ == null)
                        {
                            OpenUnits = new Quarevia.Decimal();
                        }
                        input.ReadMessage(OpenUnits);
                        break;
                    case 50:
                        if (unitsName_ == null)
                        {
                            UnitsName = new Shared1.Text();
                        }
                        input.ReadMessage(UnitsName);
                        break;
                    case 58:
                        Username = input.ReadString();
                        break;
                    case 66:
                        Comment = input.ReadString();
                        break;
                    case 72:
                        ContractId = input.ReadUInt32();
                        break;
                    default:
                        if (!ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input))
                        {
                            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        }
                        break;
                }
            }
        }

        public TValue GetExtension<TValue>(Extension<BalanceItem, TValue> extension)
        {
            return ExtensionSet.Get(ref _extensions, extension);
        }

        public RepeatedField<TValue> GetExtension<TValue>(RepeatedExtension<BalanceItem, TValue> extension)
        {
            return ExtensionSet.Get(ref _extensions, extension);
        }

        public RepeatedField<TValue> GetOrInitializeExtension<TValue>(RepeatedExtension<BalanceItem, TValue> extension)
        {
            return ExtensionSet.GetOrInitialize(ref _extensions, extension);
        }

        public void SetExtension<TValue>(Extension<BalanceItem, TValue> extension, TValue value)
        {
            ExtensionSet.Set(ref _extensions, extension, value);
        }

        public bool HasExtension<TValue>(Extension<BalanceItem, TValue> extension)
        {
            return ExtensionSet.Has(ref _extensions, extension);
        }

        public void ClearExtension<TValue>(Extension<BalanceItem, TValue> extension)
        {
            ExtensionSet.Clear(ref _extensions, extension);
        }

        public void ClearExtension<TValue>(RepeatedExtension<BalanceItem, TValue> extension)
        {
            ExtensionSet.Clear(ref _extensions, extension);
        }
    }
}

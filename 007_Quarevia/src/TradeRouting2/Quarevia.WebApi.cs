/*
 * Defines a protobuf message class for a trade subscription request: twelve optional scalar
 * fields, one string, three nested messages and two repeated unsigned-integer lists, plus nested
 * enum types. The scalar fields record presence in one bit mask. The string and the message fields
 * record presence by being non-null. Binary parsing goes through InternalMergeFrom, which
 * dispatches on wire tags, and writing goes through InternalWriteTo, which emits fields in
 * field-number order. CalculateSize must agree byte for byte with what InternalWriteTo emits.
 * MergeFrom, equality, hashing and cloning all use that same presence state, and any tag the
 * switch does not recognise is kept in an unknown-field set so it is written back out unchanged.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Diagnostics;

namespace TradeRouting2;

/// <summary>
/// The debugger display calls ToString, so the debugger shows the message as diagnostic JSON rather
/// than the type name.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class TradeSubscription : IMessage<TradeSubscription>, IMessage, IEquatable<TradeSubscription>, IDeepCloneable<TradeSubscription>, IBufferMessage
{
    /// <summary>
    /// Holds fields whose tags the parse switch does not recognise, so they survive a
    /// read-then-write round trip. It stays null until the first unknown field is read or merged.
    /// </summary>
    private UnknownFieldSet? _unknownFields;
    /// <summary>
    /// Presence bits for the scalar fields: 1 Id, 2 PublicationType, 4 BrokerageId, 8 Subscribe, 16
    /// LastOrderUpdateUtcTime, 32 SkipOrdersSnapshot, 64 ConfirmedPositionsOnly, 128
    /// MatchingAlgorithm, 256 MatchIntradayFirst, 512 HistoricalMatchingAlgorithm, 1024
    /// IncludeCrossOrders, 2048 IncludeAlgoStrategyChildOrders. The string and message fields do
    /// not use this mask.
    /// </summary>
    private int _hasBits0;
    /// <summary>
    /// Each wire tag is the field number shifted left by three, OR'd with the wire type. For
    /// example, Id is field 1 with varint type 0, giving tag 8, the value used in InternalWriteTo
    /// and InternalMergeFrom.
    /// </summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    public const int SubscriptionScopesFieldNumber = 2;
    public const int PublicationTypeFieldNumber = 3;
    private uint publicationType_;
    public const int AccountIdsFieldNumber = 4;
    public const int SalesSeriesNumberFieldNumber = 5;
    private string? salesSeriesNumber_;
    public const int BrokerageIdFieldNumber = 6;
    private uint brokerageId_;
    public const int SubscribeFieldNumber = 7;
    private bool subscribe_;
    public const int LastOrderUpdateUtcTimeFieldNumber = 8;
    private long lastOrderUpdateUtcTime_;
    /// <summary>
    /// Field number 14 sits between fields 8 and 9 in this declaration order, but serialization
    /// goes by number, so this timestamp is written after field 13 and before field 15.
    /// </summary>
    public const int LastOrderUpdateUtcTimestampFieldNumber = 14;
    private Timestamp? lastOrderUpdateUtcTimestamp_;
    public const int SkipOrdersSnapshotFieldNumber = 9;
    private bool skipOrdersSnapshot_;
    public const int ConfirmedPositionsOnlyFieldNumber = 10;
    private bool confirmedPositionsOnly_;
    public const int MatchingAlgorithmFieldNumber = 11;
    private uint matchingAlgorithm_;
    public const int MatchIntradayFirstFieldNumber = 12;
    private bool matchIntradayFirst_;
    public const int HistoricalMatchingAlgorithmFieldNumber = 13;
    private uint historicalMatchingAlgorithm_;
    public const int IncludeCrossOrdersFieldNumber = 15;
    private bool includeCrossOrders_;
    /// <summary>
    /// Field 18 is the highest number, so InternalWriteTo emits it after fields 16 and 17 even
    /// though it is declared before them.
    /// </summary>
    public const int IncludeAlgoStrategyChildOrdersFieldNumber = 18;
    private bool includeAlgoStrategyChildOrders_;
    public const int OrderSnapshotFilterFieldNumber = 16;
    private OrderSnapshotFilter? orderSnapshotFilter_;
    public const int AccountSummaryParametersFieldNumber = 17;
    private AccountSummaryParameters? accountSummaryParameters_;

    /// <summary>
    /// A single shared parser creates empty instances through the parameterless constructor and
    /// then fills them from input.
    /// </summary>
    private static readonly MessageParser<TradeSubscription> _parser
        = new MessageParser<TradeSubscription>(() => new TradeSubscription());

    [DebuggerNonUserCode]
    public static MessageParser<TradeSubscription> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
    {
        // Refers to the message at index 0 in the reflection file descriptor; reordering messages
        // in that descriptor would change which type this resolves to.
        get { return TradeRouting2Reflection.Descriptor.MessageTypes[0]; }
    }

    [DebuggerNonUserCode]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    /// <summary>
    /// These lists are readonly and start empty, so callers never see null. A cleared or never-set
    /// list serializes to nothing.
    /// </summary>
    private readonly RepeatedField<uint> subscriptionScopes_ = [];
    private readonly RepeatedField<uint> accountIds_ = [];

    [DebuggerNonUserCode]
    public TradeSubscription()
    {
    }

    [DebuggerNonUserCode]
    public TradeSubscription(TradeSubscription other) : this()
    {
        // The presence mask is copied as a whole, so the copy reports exactly the same Has state
        // as the source, field by field.
        _hasBits0 = other._hasBits0;
        // Backing values are copied even when their presence bit is clear. The getters still
        // return defaults for those fields until the bit is set again.
        id_ = other.id_;
        // The repeated lists and nested messages are cloned, so changes to the copy do not reach
        // the source. The string is shared, which is harmless because strings are immutable.
        subscriptionScopes_ = other.subscriptionScopes_.Clone();
        publicationType_ = other.publicationType_;
        accountIds_ = other.accountIds_.Clone();
        salesSeriesNumber_ = other.salesSeriesNumber_;
        brokerageId_ = other.brokerageId_;
        subscribe_ = other.subscribe_;
        lastOrderUpdateUtcTime_ = other.lastOrderUpdateUtcTime_;
        lastOrderUpdateUtcTimestamp_ = other.lastOrderUpdateUtcTimestamp_ != null ? other.lastOrderUpdateUtcTimestamp_.Clone() : null;
        skipOrdersSnapshot_ = other.skipOrdersSnapshot_;
        confirmedPositionsOnly_ = other.confirmedPositionsOnly_;
        matchingAlgorithm_ = other.matchingAlgorithm_;
        matchIntradayFirst_ = other.matchIntradayFirst_;
        historicalMatchingAlgorithm_ = other.historicalMatchingAlgorithm_;
        includeCrossOrders_ = other.includeCrossOrders_;
        includeAlgoStrategyChildOrders_ = other.includeAlgoStrategyChildOrders_;
        orderSnapshotFilter_ = other.orderSnapshotFilter_ != null ? other.orderSnapshotFilter_.Clone() : null;
        accountSummaryParameters_ = other.accountSummaryParameters_ != null ? other.accountSummaryParameters_.Clone() : null;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public TradeSubscription Clone()
    {
        // Delegates to the copy constructor, so Clone is a deep copy of lists, nested messages and
        // unknown fields.
        return new TradeSubscription(this);
    }

    private static readonly uint IdDefaultValue = 0U;
    [DebuggerNonUserCode]
    public uint Id
    {
        // When bit 1 is clear, this returns 0 regardless of what id_ holds. Setting the property,
        // even to 0, marks the field present so it is serialized.
        get { return (_hasBits0 & 1) != 0 ? id_ : IdDefaultValue; }
        set
        {
            _hasBits0 |= 1;
            id_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasId
    {
        get { return (_hasBits0 & 1) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearId()
    {
        // Only the presence bit is dropped; id_ keeps its old value, but the getter hides it and
        // serialization skips it.
        _hasBits0 &= ~1;
    }

    [DebuggerNonUserCode]
    public RepeatedField<uint> SubscriptionScopes
    {
        get { return subscriptionScopes_; }
    }

    /// <summary>
    /// Tag 16 is field 2 with varint wire type, so this codec writes each scope as its own tag and
    /// value pair rather than as one packed block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<uint> _repeated_subscriptionScopes_codec
        = Google.Protobuf.FieldCodec.ForUInt32(16);
    private static readonly uint PublicationTypeDefaultValue = 0U;

    [DebuggerNonUserCode]
    public uint PublicationType
    {
        get { return (_hasBits0 & 2) != 0 ? publicationType_ : PublicationTypeDefaultValue; }
        set
        {
            _hasBits0 |= 2;
            publicationType_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasPublicationType
    {
        get { return (_hasBits0 & 2) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearPublicationType()
    {
        _hasBits0 &= ~2;
    }

    [DebuggerNonUserCode]
    public RepeatedField<uint> AccountIds
    {
        get { return accountIds_; }
    }

    /// <summary>
    /// Tag 34 is field 4 with length-delimited wire type (4 &lt;&lt; 3 | 2), so account ids are
    /// written packed: one tag, one length, then all the varints.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<uint> _repeated_accountIds_codec
        = Google.Protobuf.FieldCodec.ForUInt32(34);
    private static readonly string SalesSeriesNumberDefaultValue = "";

    [DebuggerNonUserCode]
    public string SalesSeriesNumber
    {
        // A null backing field means absent, and the getter then returns the empty string. An
        // explicitly set empty string counts as present and is written.
        get { return salesSeriesNumber_ ?? SalesSeriesNumberDefaultValue; }
        set
        {
            // A null argument throws instead of clearing the field; use ClearSalesSeriesNumber to
            // make it absent.
            salesSeriesNumber_ = ProtoPreconditions.CheckNotNull(value, nameof(value));
        }
    }
    [DebuggerNonUserCode]
    public bool HasSalesSeriesNumber
    {
        get { return salesSeriesNumber_ != null; }
    }
    [DebuggerNonUserCode]
    public void ClearSalesSeriesNumber()
    {
        salesSeriesNumber_ = null;
    }

    private static readonly uint BrokerageIdDefaultValue = 0U;

    [DebuggerNonUserCode]
    public uint BrokerageId
    {
        get { return (_hasBits0 & 4) != 0 ? brokerageId_ : BrokerageIdDefaultValue; }
        set
        {
            _hasBits0 |= 4;
            brokerageId_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasBrokerageId
    {
        get { return (_hasBits0 & 4) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearBrokerageId()
    {
        _hasBits0 &= ~4;
    }

    private static readonly bool SubscribeDefaultValue = false;

    [DebuggerNonUserCode]
    public bool Subscribe
    {
        get { return (_hasBits0 & 8) != 0 ? subscribe_ : SubscribeDefaultValue; }
        set
        {
            _hasBits0 |= 8;
            subscribe_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasSubscribe
    {
        get { return (_hasBits0 & 8) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearSubscribe()
    {
        _hasBits0 &= ~8;
    }

    private static readonly long LastOrderUpdateUtcTimeDefaultValue = 0L;

    /// <summary>
    /// The Obsolete attribute makes any use of this property raise a compiler warning. It is
    /// written as sint64, which uses zigzag encoding, so small negative values stay short: for
    /// example, -1 becomes 1 and takes one byte.
    /// </summary>
    [Obsolete]
    [DebuggerNonUserCode]
    public long LastOrderUpdateUtcTime
    {
        get { return (_hasBits0 & 16) != 0 ? lastOrderUpdateUtcTime_ : LastOrderUpdateUtcTimeDefaultValue; }
        set
        {
            _hasBits0 |= 16;
            lastOrderUpdateUtcTime_ = value;
        }
    }

    [Obsolete]
    [DebuggerNonUserCode]
    public bool HasLastOrderUpdateUtcTime
    {
        get { return (_hasBits0 & 16) != 0; }
    }

    [Obsolete]
    [DebuggerNonUserCode]
    public void ClearLastOrderUpdateUtcTime()
    {
        _hasBits0 &= ~16;
    }

    /// <summary>
    /// Presence is the reference itself: assigning null removes the field from output. The setter
    /// stores the given instance, so later changes to that object are seen by this message.
    /// </summary>
    [DebuggerNonUserCode]
    public Timestamp? LastOrderUpdateUtcTimestamp
    {
        get { return lastOrderUpdateUtcTimestamp_; }
        set
        {
            lastOrderUpdateUtcTimestamp_ = value;
        }
    }

    private static readonly bool SkipOrdersSnapshotDefaultValue = false;

    [DebuggerNonUserCode]
    public bool SkipOrdersSnapshot
    {
        get { return (_hasBits0 & 32) != 0 ? skipOrdersSnapshot_ : SkipOrdersSnapshotDefaultValue; }
        set
        {
            _hasBits0 |= 32;
            skipOrdersSnapshot_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasSkipOrdersSnapshot
    {
        get { return (_hasBits0 & 32) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearSkipOrdersSnapshot()
    {
        _hasBits0 &= ~32;
    }

    private static readonly bool ConfirmedPositionsOnlyDefaultValue = false;

    [DebuggerNonUserCode]
    public bool ConfirmedPositionsOnly
    {
        get { return (_hasBits0 & 64) != 0 ? confirmedPositionsOnly_ : ConfirmedPositionsOnlyDefaultValue; }
        set
        {
            _hasBits0 |= 64;
            confirmedPositionsOnly_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasConfirmedPositionsOnly
    {
        get { return (_hasBits0 & 64) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearConfirmedPositionsOnly()
    {
        _hasBits0 &= ~64;
    }

    private static readonly uint MatchingAlgorithmDefaultValue = 0U;

    [DebuggerNonUserCode]
    public uint MatchingAlgorithm
    {
        get { return (_hasBits0 & 128) != 0 ? matchingAlgorithm_ : MatchingAlgorithmDefaultValue; }
        set
        {
            _hasBits0 |= 128;
            matchingAlgorithm_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasMatchingAlgorithm
    {
        get { return (_hasBits0 & 128) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearMatchingAlgorithm()
    {
        _hasBits0 &= ~128;
    }

    private static readonly bool MatchIntradayFirstDefaultValue = false;

    [DebuggerNonUserCode]
    public bool MatchIntradayFirst
    {
        get { return (_hasBits0 & 256) != 0 ? matchIntradayFirst_ : MatchIntradayFirstDefaultValue; }
        set
        {
            _hasBits0 |= 256;
            matchIntradayFirst_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasMatchIntradayFirst
    {
        get { return (_hasBits0 & 256) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearMatchIntradayFirst()
    {
        _hasBits0 &= ~256;
    }

    private static readonly uint HistoricalMatchingAlgorithmDefaultValue = 0U;

    [DebuggerNonUserCode]
    public uint HistoricalMatchingAlgorithm
    {
        get { return (_hasBits0 & 512) != 0 ? historicalMatchingAlgorithm_ : HistoricalMatchingAlgorithmDefaultValue; }
        set
        {
            _hasBits0 |= 512;
            historicalMatchingAlgorithm_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasHistoricalMatchingAlgorithm
    {
        get { return (_hasBits0 & 512) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearHistoricalMatchingAlgorithm()
    {
        _hasBits0 &= ~512;
    }

    private static readonly bool IncludeCrossOrdersDefaultValue = false;

    [DebuggerNonUserCode]
    public bool IncludeCrossOrders
    {
        get { return (_hasBits0 & 1024) != 0 ? includeCrossOrders_ : IncludeCrossOrdersDefaultValue; }
        set
        {
            _hasBits0 |= 1024;
            includeCrossOrders_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasIncludeCrossOrders
    {
        get { return (_hasBits0 & 1024) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearIncludeCrossOrders()
    {
        _hasBits0 &= ~1024;
    }

    private static readonly bool IncludeAlgoStrategyChildOrdersDefaultValue = false;

    [DebuggerNonUserCode]
    public bool IncludeAlgoStrategyChildOrders
    {
        get { return (_hasBits0 & 2048) != 0 ? includeAlgoStrategyChildOrders_ : IncludeAlgoStrategyChildOrdersDefaultValue; }
        set
        {
            _hasBits0 |= 2048;
            includeAlgoStrategyChildOrders_ = value;
        }
    }

    [DebuggerNonUserCode]
    public bool HasIncludeAlgoStrategyChildOrders
    {
        get { return (_hasBits0 & 2048) != 0; }
    }

    [DebuggerNonUserCode]
    public void ClearIncludeAlgoStrategyChildOrders()
    {
        _hasBits0 &= ~2048;
    }

    /// <summary>
    /// The setter stores the caller's instance, not a copy. A null value means absent and omits
    /// field 16 from output.
    /// </summary>
    [DebuggerNonUserCode]
    public OrderSnapshotFilter? OrderSnapshotFilter
    {
        get { return orderSnapshotFilter_; }
        set
        {
            orderSnapshotFilter_ = value;
        }
    }

    [DebuggerNonUserCode]
    public AccountSummaryParameters? AccountSummaryParameters
    {
        get { return accountSummaryParameters_; }
        set
        {
            accountSummaryParameters_ = value;
        }
    }

    /// <summary>
    /// Container for nested types declared in this message.
    /// </summary>
    [DebuggerNonUserCode]
    public static class Types
    {
        /// <summary>
        /// The related properties hold raw uint values rather than these enums, so numbers outside
        /// these members pass through parsing and writing unchanged. No member has value 0, which
        /// is what the properties return when unset.
        /// </summary>
        public enum SubscriptionScope
        {
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_ORDERS")]
            Orders = 1,
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_POSITIONS")]
            Positions = 2,
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_COLLATERAL")]
            Collateral = 3,
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_ACCOUNT_SUMMARY")]
            AccountSummary = 4,
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_EXCHANGE_POSITIONS")]
            ExchangePositions = 5,
            [Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION_SCOPE_EXCHANGE_BALANCES")]
            ExchangeBalances = 6,
        }

        public enum PublicationType
        {
            [Google.Protobuf.Reflection.OriginalName("PUBLICATION_TYPE_ACCOUNTS")]
            Accounts = 1,
            [Google.Protobuf.Reflection.OriginalName("PUBLICATION_TYPE_SALES_SERIES")]
            SalesSeries = 2,
            [Google.Protobuf.Reflection.OriginalName("PUBLICATION_TYPE_BROKERAGE")]
            Brokerage = 3,
            [Google.Protobuf.Reflection.OriginalName("PUBLICATION_TYPE_ALL_AUTHORIZED")]
            AllAuthorized = 4,
        }

        public enum MatchingAlgorithm
        {
            [Google.Protobuf.Reflection.OriginalName("MATCHING_ALGORITHM_FIFO")]
            Fifo = 1,
            [Google.Protobuf.Reflection.OriginalName("MATCHING_ALGORITHM_HBHS")]
            Hbhs = 2,
            [Google.Protobuf.Reflection.OriginalName("MATCHING_ALGORITHM_LIFO")]
            Lifo = 3,
        }

    }

    [DebuggerNonUserCode]
    public override bool Equals(object? other)
    {
        // A non-TradeSubscription argument becomes null through the as cast and so compares
        // unequal.
        return Equals(other as TradeSubscription);
    }

    [DebuggerNonUserCode]
    public bool Equals(TradeSubscription? other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // Comparisons go through the getters, so an unset field and a field explicitly set to its
        // default compare equal. Repeated fields must match element by element, in the same order.
        if (Id != other.Id) return false;
        if (!subscriptionScopes_.Equals(other.subscriptionScopes_)) return false;
        if (PublicationType != other.PublicationType) return false;
        if (!accountIds_.Equals(other.accountIds_)) return false;
        if (SalesSeriesNumber != other.SalesSeriesNumber) return false;
        if (BrokerageId != other.BrokerageId) return false;
        if (Subscribe != other.Subscribe) return false;
        if (LastOrderUpdateUtcTime != other.LastOrderUpdateUtcTime) return false;
        // object.Equals treats two nulls as equal and defers to the nested message's own Equals
        // otherwise.
        if (!object.Equals(LastOrderUpdateUtcTimestamp, other.LastOrderUpdateUtcTimestamp)) return false;
        if (SkipOrdersSnapshot != other.SkipOrdersSnapshot) return false;
        if (ConfirmedPositionsOnly != other.ConfirmedPositionsOnly) return false;
        if (MatchingAlgorithm != other.MatchingAlgorithm) return false;
        if (MatchIntradayFirst != other.MatchIntradayFirst) return false;
        if (HistoricalMatchingAlgorithm != other.HistoricalMatchingAlgorithm) return false;
        if (IncludeCrossOrders != other.IncludeCrossOrders) return false;
        if (IncludeAlgoStrategyChildOrders != other.IncludeAlgoStrategyChildOrders) return false;
        if (!object.Equals(OrderSnapshotFilter, other.OrderSnapshotFilter)) return false;
        if (!object.Equals(AccountSummaryParameters, other.AccountSummaryParameters)) return false;
        // Messages that differ only in preserved unknown fields are still unequal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
        // XORs the hashes of present fields only, so clearing a field removes its contribution.
        // Repeated lists always contribute, even when empty.
        int hash = 1;
        if (HasId) hash ^= Id.GetHashCode();
        hash ^= subscriptionScopes_.GetHashCode();
        if (HasPublicationType) hash ^= PublicationType.GetHashCode();
        hash ^= accountIds_.GetHashCode();
        if (HasSalesSeriesNumber) hash ^= SalesSeriesNumber.GetHashCode();
        if (HasBrokerageId) hash ^= BrokerageId.GetHashCode();
        if (HasSubscribe) hash ^= Subscribe.GetHashCode();
        if (HasLastOrderUpdateUtcTime) hash ^= LastOrderUpdateUtcTime.GetHashCode();
        if (lastOrderUpdateUtcTimestamp_ != null) hash ^= LastOrderUpdateUtcTimestamp.GetHashCode();
        if (HasSkipOrdersSnapshot) hash ^= SkipOrdersSnapshot.GetHashCode();
        if (HasConfirmedPositionsOnly) hash ^= ConfirmedPositionsOnly.GetHashCode();
        if (HasMatchingAlgorithm) hash ^= MatchingAlgorithm.GetHashCode();
        if (HasMatchIntradayFirst) hash ^= MatchIntradayFirst.GetHashCode();
        if (HasHistoricalMatchingAlgorithm) hash ^= HistoricalMatchingAlgorithm.GetHashCode();
        if (HasIncludeCrossOrders) hash ^= IncludeCrossOrders.GetHashCode();
        if (HasIncludeAlgoStrategyChildOrders) hash ^= IncludeAlgoStrategyChildOrders.GetHashCode();
        if (orderSnapshotFilter_ != null) hash ^= OrderSnapshotFilter.GetHashCode();
        if (accountSummaryParameters_ != null) hash ^= AccountSummaryParameters.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString()
    {
        // Produces diagnostic JSON text, which the debugger display attribute also uses.
        return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        // Routes through the buffer-based writer, which ends up in InternalWriteTo below.
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        // Fields are written in ascending field-number order, and each one only when its presence
        // check passes.
        if (HasId)
        {
            output.WriteRawTag(8);
            output.WriteUInt32(Id);
        }
        // An empty list writes no bytes, so there is no presence check around the repeated fields.
        subscriptionScopes_.WriteTo(ref output, _repeated_subscriptionScopes_codec);
        if (HasPublicationType)
        {
            output.WriteRawTag(24);
            output.WriteUInt32(PublicationType);
        }
        accountIds_.WriteTo(ref output, _repeated_accountIds_codec);
        if (HasSalesSeriesNumber)
        {
            output.WriteRawTag(42);
            output.WriteString(SalesSeriesNumber);
        }
        if (HasBrokerageId)
        {
            output.WriteRawTag(48);
            output.WriteUInt32(BrokerageId);
        }
        if (HasSubscribe)
        {
            output.WriteRawTag(56);
            output.WriteBool(Subscribe);
        }
        if (HasLastOrderUpdateUtcTime)
        {
            output.WriteRawTag(64);
            output.WriteSInt64(LastOrderUpdateUtcTime);
        }
        if (HasSkipOrdersSnapshot)
        {
            output.WriteRawTag(72);
            output.WriteBool(SkipOrdersSnapshot);
        }
        if (HasConfirmedPositionsOnly)
        {
            output.WriteRawTag(80);
            output.WriteBool(ConfirmedPositionsOnly);
        }
        if (HasMatchingAlgorithm)
        {
            output.WriteRawTag(88);
            output.WriteUInt32(MatchingAlgorithm);
        }
        if (HasMatchIntradayFirst)
        {
            output.WriteRawTag(96);
            output.WriteBool(MatchIntradayFirst);
        }
        if (HasHistoricalMatchingAlgorithm)
        {
            output.WriteRawTag(104);
            output.WriteUInt32(HistoricalMatchingAlgorithm);
        }
        // Tag 114 is field 14 with length-delimited type (14 << 3 | 2). WriteMessage adds a length
        // prefix before the nested bytes.
        if (lastOrderUpdateUtcTimestamp_ != null)
        {
            output.WriteRawTag(114);
            output.WriteMessage(LastOrderUpdateUtcTimestamp);
        }
        if (HasIncludeCrossOrders)
        {
            output.WriteRawTag(120);
            output.WriteBool(IncludeCrossOrders);
        }
        if (orderSnapshotFilter_ != null)
        {
            // Tag 130 (field 16, type 2) does not fit in seven bits, so its varint encoding is the
            // two bytes 130 and 1.
            output.WriteRawTag(130, 1);
            output.WriteMessage(OrderSnapshotFilter);
        }
        if (accountSummaryParameters_ != null)
        {
            output.WriteRawTag(138, 1);
            output.WriteMessage(AccountSummaryParameters);
        }
        if (HasIncludeAlgoStrategyChildOrders)
        {
            // Tag 144 is field 18 with varint type (18 << 3), encoded as the two bytes 144 and 1.
            output.WriteRawTag(144, 1);
            output.WriteBool(IncludeAlgoStrategyChildOrders);
        }
        if (_unknownFields != null)
        {
            // Preserved unknown fields go out last, after all known fields.
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode]
    public int CalculateSize()
    {
        // Each term must match the bytes InternalWriteTo emits for the same field; a mismatch
        // would corrupt length prefixes of enclosing messages.
        int size = 0;
        if (HasId)
        {
            // One byte is for tag 8, plus the varint length of the value, for example 1 byte for
            // Id 100 and 2 bytes for Id 300.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Id);
        }
        size += subscriptionScopes_.CalculateSize(_repeated_subscriptionScopes_codec);
        if (HasPublicationType)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(PublicationType);
        }
        size += accountIds_.CalculateSize(_repeated_accountIds_codec);
        if (HasSalesSeriesNumber)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(SalesSeriesNumber);
        }
        if (HasBrokerageId)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(BrokerageId);
        }
        if (HasSubscribe)
        {
            // A bool field costs one tag byte plus one value byte.
            size += 1 + 1;
        }
        if (HasLastOrderUpdateUtcTime)
        {
            // For example, a value of -1 costs 1 + 1 bytes after zigzag encoding.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeSInt64Size(LastOrderUpdateUtcTime);
        }
        if (lastOrderUpdateUtcTimestamp_ != null)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(LastOrderUpdateUtcTimestamp);
        }
        if (HasSkipOrdersSnapshot)
        {
            size += 1 + 1;
        }
        if (HasConfirmedPositionsOnly)
        {
            size += 1 + 1;
        }
        if (HasMatchingAlgorithm)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(MatchingAlgorithm);
        }
        if (HasMatchIntradayFirst)
        {
            size += 1 + 1;
        }
        if (HasHistoricalMatchingAlgorithm)
        {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(HistoricalMatchingAlgorithm);
        }
        if (HasIncludeCrossOrders)
        {
            size += 1 + 1;
        }
        if (HasIncludeAlgoStrategyChildOrders)
        {
            // Field 18 needs two tag bytes, so the total is 2 + 1.
            size += 2 + 1;
        }
        if (orderSnapshotFilter_ != null)
        {
            // ComputeMessageSize includes the length prefix. The leading 2 covers the two-byte tag
            // for field 16.
            size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(OrderSnapshotFilter);
        }
        if (accountSummaryParameters_ != null)
        {
            size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(AccountSummaryParameters);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(TradeSubscription? other)
    {
        // Merging null is a no-op.
        if (other == null)
        {
            return;
        }
        if (other.HasId)
        {
            // Scalars from other overwrite this message's values only where other has them set;
            // unset fields in other leave this message untouched.
            Id = other.Id;
        }
        // Repeated lists are appended rather than replaced, so merging the same source twice
        // duplicates its entries.
        subscriptionScopes_.Add(other.subscriptionScopes_);
        if (other.HasPublicationType)
        {
            PublicationType = other.PublicationType;
        }
        accountIds_.Add(other.accountIds_);
        if (other.HasSalesSeriesNumber)
        {
            // A present string replaces the current value.
            SalesSeriesNumber = other.SalesSeriesNumber;
        }
        if (other.HasBrokerageId)
        {
            BrokerageId = other.BrokerageId;
        }
        if (other.HasSubscribe)
        {
            Subscribe = other.Subscribe;
        }
        if (other.HasLastOrderUpdateUtcTime)
        {
            LastOrderUpdateUtcTime = other.LastOrderUpdateUtcTime;
        }
        if (other.lastOrderUpdateUtcTimestamp_ != null)
        {
            // Nested messages are merged field by field into the existing instance. One is created
            // empty first when absent, so the result is never shared with other.
            if (lastOrderUpdateUtcTimestamp_ == null)
            {
                LastOrderUpdateUtcTimestamp = new Timestamp();
            }
            LastOrderUpdateUtcTimestamp.MergeFrom(other.LastOrderUpdateUtcTimestamp);
        }
        if (other.HasSkipOrdersSnapshot)
        {
            SkipOrdersSnapshot = other.SkipOrdersSnapshot;
        }
        if (other.HasConfirmedPositionsOnly)
        {
            ConfirmedPositionsOnly = other.ConfirmedPositionsOnly;
        }
        if (other.HasMatchingAlgorithm)
        {
            MatchingAlgorithm = other.MatchingAlgorithm;
        }
        if (other.HasMatchIntradayFirst)
        {
            MatchIntradayFirst = other.MatchIntradayFirst;
        }
        if (other.HasHistoricalMatchingAlgorithm)
        {
            HistoricalMatchingAlgorithm = other.HistoricalMatchingAlgorithm;
        }
        if (other.HasIncludeCrossOrders)
        {
            IncludeCrossOrders = other.IncludeCrossOrders;
        }
        if (other.HasIncludeAlgoStrategyChildOrders)
        {
            IncludeAlgoStrategyChildOrders = other.IncludeAlgoStrategyChildOrders;
        }
        if (other.orderSnapshotFilter_ != null)
        {
            if (orderSnapshotFilter_ == null)
            {
                OrderSnapshotFilter = new TradeRouting2.OrderSnapshotFilter();
            }
            OrderSnapshotFilter.MergeFrom(other.OrderSnapshotFilter);
        }
        if (other.accountSummaryParameters_ != null)
        {
            if (accountSummaryParameters_ == null)
            {
                AccountSummaryParameters = new TradeRouting2.AccountSummaryParameters();
            }
            AccountSummaryParameters.MergeFrom(other.AccountSummaryParameters);
        }
        // Unknown fields from both messages are combined rather than replaced.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        // Hands off to the span-based parser, which calls InternalMergeFrom.
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of input, which ends the loop. Fields read here overwrite
        // or append to existing values, so parsing into a non-empty message merges.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group, which returns control to the enclosing reader.
            if ((tag & 7) == 4)
            {
                // Abort on any end group tag.
                return;
            }
            switch (tag)
            {
                default:
                    // Any unrecognised tag is stored rather than skipped, so it can be written
                    // back by InternalWriteTo.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 8: {
                    Id = input.ReadUInt32();
                    break;
                }
                // Both the packed form (18, length-delimited) and the unpacked form (16, varint)
                // are accepted for scopes, so either encoding from a sender parses.
                case 18:
                case 16: {
                    subscriptionScopes_.AddEntriesFrom(ref input, _repeated_subscriptionScopes_codec);
                    break;
                }
                case 24: {
                    PublicationType = input.ReadUInt32();
                    break;
                }
                // The same holds for account ids: 34 is packed and 32 is one value per tag.
                case 34:
                case 32: {
                    accountIds_.AddEntriesFrom(ref input, _repeated_accountIds_codec);
                    break;
                }
                case 42: {
                    SalesSeriesNumber = input.ReadString();
                    break;
                }
                case 48: {
                    BrokerageId = input.ReadUInt32();
                    break;
                }
                case 56: {
                    Subscribe = input.ReadBool();
                    break;
                }
                case 64: {
                    LastOrderUpdateUtcTime = input.ReadSInt64();
                    break;
                }
                case 72: {
                    SkipOrdersSnapshot = input.ReadBool();
                    break;
                }
                case 80: {
                    ConfirmedPositionsOnly = input.ReadBool();
                    break;
                }
                case 88: {
                    MatchingAlgorithm = input.ReadUInt32();
                    break;
                }
                case 96: {
                    MatchIntradayFirst = input.ReadBool();
                    break;
                }
                case 104: {
                    HistoricalMatchingAlgorithm = input.ReadUInt32();
                    break;
                }
                case 114: {
                    // Repeated occurrences of field 14 merge into one Timestamp instead of
                    // replacing it.
                    if (lastOrderUpdateUtcTimestamp_ == null)
                    {
                        LastOrderUpdateUtcTimestamp = new Timestamp();
                    }
                    input.ReadMessage(LastOrderUpdateUtcTimestamp);
                    break;
                }
                case 120: {
                    IncludeCrossOrders = input.ReadBool();
                    break;
                }
                // The tag is compared as its full decoded varint value, so the two-byte wire
                // encoding 130, 1 matches case 130.
                case 130: {
                    if (orderSnapshotFilter_ == null)
                    {
                        OrderSnapshotFilter = new TradeRouting2.OrderSnapshotFilter();
                    }
                    input.ReadMessage(OrderSnapshotFilter);
                    break;
                }
                case 138: {
                    if (accountSummaryParameters_ == null)
                    {
                        AccountSummaryParameters = new TradeRouting2.AccountSummaryParameters();
                    }
                    input.ReadMessage(AccountSummaryParameters);
                    break;
                }
                // Tag 144 is field 18 with varint type. Like 130 and 138, it arrives as two bytes
                // on the wire.
                case 144: {
                    IncludeAlgoStrategyChildOrders = input.ReadBool();
                    break;
                }
            }
        }
    }
}

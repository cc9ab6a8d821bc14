/*
 * Holds one reference-data reply as a protocol buffers message and converts it to and from the
 * binary wire format: 26 optional singular fields (16 strings, 6 doubles, two int and two uint)
 * plus two repeated string lists. Numeric fields record presence in the bit mask _hasBits0, while
 * string fields record it by being non-null, and every Has, Clear, Equals, GetHashCode,
 * CalculateSize, write and merge step relies on those two schemes. Parsing runs
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which routes each tag through the property
 * setters. Writing runs WriteTo into InternalWriteTo in ascending field-number order. Tags the
 * parser does not recognise are kept in _unknownFields and written back out, so a parse-then-write
 * round trip keeps them.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Renlarex;

/// <summary>
/// Reference data for a single instrument, returned in reply to a reference data request.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ResponseReferenceData : IMessage<ResponseReferenceData>, IEquatable<ResponseReferenceData>, IDeepCloneable<ResponseReferenceData>, IBufferMessage
{
    /// <summary>
    /// Exposed through Parser; its factory gives each parse a fresh empty message, which
    /// InternalMergeFrom then fills from the input.
    /// </summary>
    private static readonly MessageParser<ResponseReferenceData> _parser = new MessageParser<ResponseReferenceData>(() => new ResponseReferenceData());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in; GetHashCode, InternalWriteTo
    /// and CalculateSize each test for null before using it.
    /// </summary>
    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the ten numeric fields: 1 StrikePrice, 2 PresenceBits, 4
    /// MinQpriceChangePrecision, 8 FtoqPrice, 16 QtofPrice, 32 MinQpriceChange, 64 MinFpriceChange,
    /// 128 SinglePointValue, 256 TemplateId, 512 ClearBits. Clearing a bit does not reset the
    /// stored value; for example, after TemplateId = 7 and ClearTemplateId(), templateId_ still
    /// holds 7, but the getter returns 0 and HasTemplateId is false.
    /// </summary>
    private int _hasBits0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ResponseReferenceData> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => ResponseReferenceDataReflection.Descriptor.MessageTypes[0];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// A new instance has a zero mask, null strings and empty lists, so every Has property starts
    /// false and an empty message writes zero bytes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ResponseReferenceData()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ResponseReferenceData(ResponseReferenceData other) : this()
    {
        // Copying the whole mask at once carries over presence for all ten numeric fields; the
        // value fields below are copied whether set or not, and the getters consult the copied
        // bits.
        _hasBits0 = other._hasBits0;
        templateId_ = other.templateId_;
        // The repeated lists are cloned so that adding to the copy leaves the source list
        // unchanged; strings are immutable, so sharing their references is enough, and a null
        // reference stays null, which keeps the field absent in the copy.
        userMsg_ = other.userMsg_.Clone();
        rpCode_ = other.rpCode_.Clone();
        presenceBits_ = other.presenceBits_;
        clearBits_ = other.clearBits_;
        symbol_ = other.symbol_;
        exchange_ = other.exchange_;
        exchangeSymbol_ = other.exchangeSymbol_;
        symbolName_ = other.symbolName_;
        tradingSymbol_ = other.tradingSymbol_;
        tradingExchange_ = other.tradingExchange_;
        productCode_ = other.productCode_;
        instrumentType_ = other.instrumentType_;
        underlyingSymbol_ = other.underlyingSymbol_;
        expirationDate_ = other.expirationDate_;
        currency_ = other.currency_;
        putCallIndicator_ = other.putCallIndicator_;
        tickSizeType_ = other.tickSizeType_;
        priceDisplayFormat_ = other.priceDisplayFormat_;
        isTradable_ = other.isTradable_;
        isUnderlyingForBinaryContrats_ = other.isUnderlyingForBinaryContrats_;
        strikePrice_ = other.strikePrice_;
        ftoqPrice_ = other.ftoqPrice_;
        qtofPrice_ = other.qtofPrice_;
        minQpriceChange_ = other.minQpriceChange_;
        minFpriceChange_ = other.minFpriceChange_;
        singlePointValue_ = other.singlePointValue_;
        minQpriceChangePrecision_ = other.minQpriceChangePrecision_;
        // The unknown fields are copied as well, so the copy serialises to the same bytes as the
        // source.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ResponseReferenceData Clone()
    {
        // Goes through the copy constructor, so Clone gets the same list and unknown-field
        // copying.
        return new ResponseReferenceData(this);
    }

    /// <summary>
    /// The wire tag is the field number shifted left three bits plus wire type 0 (varint): 154467 *
    /// 8 = 1235736, which is the case label in InternalMergeFrom, and its varint bytes 152, 182, 75
    /// are what InternalWriteTo emits.
    /// </summary>
    public const int TemplateIdFieldNumber = 154467;
    /// <summary>
    /// The getter returns this when bit 256 of _hasBits0 is clear.
    /// </summary>
    private static readonly int TemplateIdDefaultValue = 0;
    private int templateId_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int TemplateId
    {
        get { return (_hasBits0 & 256) != 0 ? templateId_ : TemplateIdDefaultValue; }
        set
        {
            // The bit is set for any value, including 0, so TemplateId = 0 makes HasTemplateId
            // true and the field is then written and counted in CalculateSize.
            _hasBits0 |= 256;
            templateId_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTemplateId => (_hasBits0 & 256) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTemplateId()
    {
        // Only the presence bit changes; the getter falls back to the default from then on.
        _hasBits0 &= ~256;
    }

    /// <summary>
    /// The codec below carries tag 132760 * 8 + 2 = 1062082 (wire type 2, length-delimited), the
    /// same number the parser switches on; each list element is written with its own copy of that
    /// tag.
    /// </summary>
    public const int UserMsgFieldNumber = 132760;
    private static readonly FieldCodec<string> _repeated_userMsg_codec = FieldCodec.ForString(1062082u);
    /// <summary>
    /// The list is readonly and never null, and it has no presence flag: an empty list writes
    /// nothing and adds nothing to CalculateSize.
    /// </summary>
    private readonly RepeatedField<string> userMsg_ = new RepeatedField<string>();

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public RepeatedField<string> UserMsg => userMsg_;

    public const int RpCodeFieldNumber = 132766;
    /// <summary>
    /// Tag 132766 * 8 + 2 = 1062130, the case label that appends to rpCode_.
    /// </summary>
    private static readonly FieldCodec<string> _repeated_rpCode_codec = FieldCodec.ForString(1062130u);
    private readonly RepeatedField<string> rpCode_ = new RepeatedField<string>();

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public RepeatedField<string> RpCode => rpCode_;

    /// <summary>
    /// Wire type 0, so the tag is 149138 * 8 = 1193104, and the value is written as an unsigned
    /// varint.
    /// </summary>
    public const int PresenceBitsFieldNumber = 149138;
    private static readonly uint PresenceBitsDefaultValue = 0u;
    private uint presenceBits_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public uint PresenceBits
    {
        // Presence for this field is bit 2 of _hasBits0.
        get { return (_hasBits0 & 2) != 0 ? presenceBits_ : PresenceBitsDefaultValue; }
        set
        {
            _hasBits0 |= 2;
            presenceBits_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasPresenceBits => (_hasBits0 & 2) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearPresenceBits()
    {
        _hasBits0 &= ~2;
    }

    /// <summary>
    /// Tag 154571 * 8 = 1236568 with varint encoding; presence is bit 512.
    /// </summary>
    public const int ClearBitsFieldNumber = 154571;
    private static readonly uint ClearBitsDefaultValue = 0u;
    private uint clearBits_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public uint ClearBits
    {
        // Returns 0 unless bit 512 is set, so an unset field and an explicit 0 read the same;
        // HasClearBits tells them apart.
        get { return (_hasBits0 & 512) != 0 ? clearBits_ : ClearBitsDefaultValue; }
        set
        {
            _hasBits0 |= 512;
            clearBits_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasClearBits => (_hasBits0 & 512) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearClearBits()
    {
        _hasBits0 &= ~512;
    }

    /// <summary>
    /// Tag 110100 * 8 + 2 = 880802 (length-delimited), matching the parser case that calls this
    /// property's setter.
    /// </summary>
    public const int SymbolFieldNumber = 110100;
    private static readonly string SymbolDefaultValue = "";
    private string symbol_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Symbol
    {
        // Returns "" while the field is unset, so reading it cannot reveal absence; check
        // HasSymbol for that.
        get { return symbol_ ?? SymbolDefaultValue; }
        // CheckNotNull throws on null, so a field is unset only through ClearSymbol; assigning ""
        // marks it present, and it is then written as a tag with a zero-length payload.
        set { symbol_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>
    /// Presence of every string field is simply a non-null backing reference; no bit in _hasBits0
    /// is used.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasSymbol => symbol_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearSymbol()
    {
        symbol_ = null;
    }

    public const int ExchangeFieldNumber = 110101;
    private static readonly string ExchangeDefaultValue = "";
    private string exchange_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Exchange
    {
        get { return exchange_ ?? ExchangeDefaultValue; }
        set { exchange_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasExchange => exchange_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearExchange()
    {
        exchange_ = null;
    }

    /// <summary>
    /// Tag 110114 * 8 + 2 = 880914.
    /// </summary>
    public const int ExchangeSymbolFieldNumber = 110114;
    private static readonly string ExchangeSymbolDefaultValue = "";
    private string exchangeSymbol_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ExchangeSymbol
    {
        get { return exchangeSymbol_ ?? ExchangeSymbolDefaultValue; }
        set { exchangeSymbol_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasExchangeSymbol => exchangeSymbol_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearExchangeSymbol()
    {
        exchangeSymbol_ = null;
    }

    /// <summary>
    /// The lowest field number in the message, so InternalWriteTo emits this field first; tag
    /// 100003 * 8 + 2 = 800026.
    /// </summary>
    public const int SymbolNameFieldNumber = 100003;
    private static readonly string SymbolNameDefaultValue = "";
    private string symbolName_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string SymbolName
    {
        get { return symbolName_ ?? SymbolNameDefaultValue; }
        set { symbolName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasSymbolName => symbolName_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearSymbolName()
    {
        symbolName_ = null;
    }

    /// <summary>
    /// Tag 157095 * 8 + 2 = 1256762; this field and TradingExchange (1256770) have the highest
    /// numbers, so they are written last, before any unknown fields.
    /// </summary>
    public const int TradingSymbolFieldNumber = 157095;
    private static readonly string TradingSymbolDefaultValue = "";
    private string tradingSymbol_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string TradingSymbol
    {
        get { return tradingSymbol_ ?? TradingSymbolDefaultValue; }
        set { tradingSymbol_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTradingSymbol => tradingSymbol_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTradingSymbol()
    {
        tradingSymbol_ = null;
    }

    public const int TradingExchangeFieldNumber = 157096;
    private static readonly string TradingExchangeDefaultValue = "";
    private string tradingExchange_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string TradingExchange
    {
        get { return tradingExchange_ ?? TradingExchangeDefaultValue; }
        set { tradingExchange_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTradingExchange => tradingExchange_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTradingExchange()
    {
        tradingExchange_ = null;
    }

    public const int ProductCodeFieldNumber = 100749;
    private static readonly string ProductCodeDefaultValue = "";
    private string productCode_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ProductCode
    {
        get { return productCode_ ?? ProductCodeDefaultValue; }
        set { productCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasProductCode => productCode_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearProductCode()
    {
        productCode_ = null;
    }

    public const int InstrumentTypeFieldNumber = 110116;
    private static readonly string InstrumentTypeDefaultValue = "";
    private string instrumentType_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string InstrumentType
    {
        get { return instrumentType_ ?? InstrumentTypeDefaultValue; }
        set { instrumentType_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasInstrumentType => instrumentType_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearInstrumentType()
    {
        instrumentType_ = null;
    }

    public const int UnderlyingSymbolFieldNumber = 101026;
    private static readonly string UnderlyingSymbolDefaultValue = "";
    private string underlyingSymbol_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string UnderlyingSymbol
    {
        get { return underlyingSymbol_ ?? UnderlyingSymbolDefaultValue; }
        set { underlyingSymbol_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasUnderlyingSymbol => underlyingSymbol_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearUnderlyingSymbol()
    {
        underlyingSymbol_ = null;
    }

    public const int ExpirationDateFieldNumber = 100067;
    private static readonly string ExpirationDateDefaultValue = "";
    /// <summary>
    /// Stored and compared purely as text; no date parsing or checking happens in this class.
    /// </summary>
    private string expirationDate_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ExpirationDate
    {
        get { return expirationDate_ ?? ExpirationDateDefaultValue; }
        set { expirationDate_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasExpirationDate => expirationDate_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearExpirationDate()
    {
        expirationDate_ = null;
    }

    /// <summary>
    /// Tag 154382 * 8 + 2 = 1235058.
    /// </summary>
    public const int CurrencyFieldNumber = 154382;
    private static readonly string CurrencyDefaultValue = "";
    private string currency_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string Currency
    {
        get { return currency_ ?? CurrencyDefaultValue; }
        set { currency_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasCurrency => currency_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearCurrency()
    {
        currency_ = null;
    }

    public const int PutCallIndicatorFieldNumber = 100109;
    private static readonly string PutCallIndicatorDefaultValue = "";
    private string putCallIndicator_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string PutCallIndicator
    {
        get { return putCallIndicator_ ?? PutCallIndicatorDefaultValue; }
        set { putCallIndicator_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasPutCallIndicator => putCallIndicator_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearPutCallIndicator()
    {
        putCallIndicator_ = null;
    }

    public const int TickSizeTypeFieldNumber = 154167;
    private static readonly string TickSizeTypeDefaultValue = "";
    private string tickSizeType_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string TickSizeType
    {
        get { return tickSizeType_ ?? TickSizeTypeDefaultValue; }
        set { tickSizeType_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTickSizeType => tickSizeType_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTickSizeType()
    {
        tickSizeType_ = null;
    }

    public const int PriceDisplayFormatFieldNumber = 154390;
    private static readonly string PriceDisplayFormatDefaultValue = "";
    private string priceDisplayFormat_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string PriceDisplayFormat
    {
        get { return priceDisplayFormat_ ?? PriceDisplayFormatDefaultValue; }
        set { priceDisplayFormat_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasPriceDisplayFormat => priceDisplayFormat_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearPriceDisplayFormat()
    {
        priceDisplayFormat_ = null;
    }

    public const int IsTradableFieldNumber = 154844;
    private static readonly string IsTradableDefaultValue = "";
    /// <summary>
    /// Held as a string, not a bool, so Equals compares text and any assigned value, including "",
    /// counts as present.
    /// </summary>
    private string isTradable_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string IsTradable
    {
        get { return isTradable_ ?? IsTradableDefaultValue; }
        set { isTradable_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasIsTradable => isTradable_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearIsTradable()
    {
        isTradable_ = null;
    }

    /// <summary>
    /// Tag 154952 * 8 + 2 = 1239618.
    /// </summary>
    public const int IsUnderlyingForBinaryContratsFieldNumber = 154952;
    private static readonly string IsUnderlyingForBinaryContratsDefaultValue = "";
    private string isUnderlyingForBinaryContrats_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string IsUnderlyingForBinaryContrats
    {
        get { return isUnderlyingForBinaryContrats_ ?? IsUnderlyingForBinaryContratsDefaultValue; }
        set { isUnderlyingForBinaryContrats_ = ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasIsUnderlyingForBinaryContrats => isUnderlyingForBinaryContrats_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearIsUnderlyingForBinaryContrats()
    {
        isUnderlyingForBinaryContrats_ = null;
    }

    /// <summary>
    /// Wire type 1 (fixed 64-bit), so the tag is 100066 * 8 + 1 = 800529 and the payload is always
    /// eight bytes, whatever the value.
    /// </summary>
    public const int StrikePriceFieldNumber = 100066;
    private static readonly double StrikePriceDefaultValue = 0d;
    private double strikePrice_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double StrikePrice
    {
        // Presence for this field is bit 1 of _hasBits0.
        get { return (_hasBits0 & 1) != 0 ? strikePrice_ : StrikePriceDefaultValue; }
        set
        {
            _hasBits0 |= 1;
            strikePrice_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasStrikePrice => (_hasBits0 & 1) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearStrikePrice()
    {
        _hasBits0 &= ~1;
    }

    /// <summary>
    /// Tag 154384 * 8 + 1 = 1235073; presence is bit 8.
    /// </summary>
    public const int FtoqPriceFieldNumber = 154384;
    private static readonly double FtoqPriceDefaultValue = 0d;
    private double ftoqPrice_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double FtoqPrice
    {
        get { return (_hasBits0 & 8) != 0 ? ftoqPrice_ : FtoqPriceDefaultValue; }
        set
        {
            _hasBits0 |= 8;
            ftoqPrice_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasFtoqPrice => (_hasBits0 & 8) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearFtoqPrice()
    {
        _hasBits0 &= ~8;
    }

    /// <summary>
    /// Tag 154385 * 8 + 1 = 1235081; presence is bit 16.
    /// </summary>
    public const int QtofPriceFieldNumber = 154385;
    private static readonly double QtofPriceDefaultValue = 0d;
    private double qtofPrice_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double QtofPrice
    {
        get { return (_hasBits0 & 16) != 0 ? qtofPrice_ : QtofPriceDefaultValue; }
        set
        {
            _hasBits0 |= 16;
            qtofPrice_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasQtofPrice => (_hasBits0 & 16) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearQtofPrice()
    {
        _hasBits0 &= ~16;
    }

    /// <summary>
    /// Tag 154386 * 8 + 1 = 1235089; presence is bit 32.
    /// </summary>
    public const int MinQpriceChangeFieldNumber = 154386;
    private static readonly double MinQpriceChangeDefaultValue = 0d;
    private double minQpriceChange_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double MinQpriceChange
    {
        get { return (_hasBits0 & 32) != 0 ? minQpriceChange_ : MinQpriceChangeDefaultValue; }
        set
        {
            _hasBits0 |= 32;
            minQpriceChange_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasMinQpriceChange => (_hasBits0 & 32) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearMinQpriceChange()
    {
        _hasBits0 &= ~32;
    }

    /// <summary>
    /// Tag 154387 * 8 + 1 = 1235097; presence is bit 64.
    /// </summary>
    public const int MinFpriceChangeFieldNumber = 154387;
    private static readonly double MinFpriceChangeDefaultValue = 0d;
    private double minFpriceChange_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double MinFpriceChange
    {
        get { return (_hasBits0 & 64) != 0 ? minFpriceChange_ : MinFpriceChangeDefaultValue; }
        set
        {
            _hasBits0 |= 64;
            minFpriceChange_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasMinFpriceChange => (_hasBits0 & 64) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearMinFpriceChange()
    {
        _hasBits0 &= ~64;
    }

    /// <summary>
    /// Tag 154389 * 8 + 1 = 1235113; presence is bit 128.
    /// </summary>
    public const int SinglePointValueFieldNumber = 154389;
    private static readonly double SinglePointValueDefaultValue = 0d;
    private double singlePointValue_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public double SinglePointValue
    {
        get { return (_hasBits0 & 128) != 0 ? singlePointValue_ : SinglePointValueDefaultValue; }
        set
        {
            _hasBits0 |= 128;
            singlePointValue_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasSinglePointValue => (_hasBits0 & 128) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearSinglePointValue()
    {
        _hasBits0 &= ~128;
    }

    /// <summary>
    /// Tag 153068 * 8 = 1224544 with varint encoding; a negative value is written as a ten-byte
    /// varint, because int32 values are sign-extended on the wire.
    /// </summary>
    public const int MinQpriceChangePrecisionFieldNumber = 153068;
    private static readonly int MinQpriceChangePrecisionDefaultValue = 0;
    private int minQpriceChangePrecision_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int MinQpriceChangePrecision
    {
        // Presence for this field is bit 4 of _hasBits0.
        get { return (_hasBits0 & 4) != 0 ? minQpriceChangePrecision_ : MinQpriceChangePrecisionDefaultValue; }
        set
        {
            _hasBits0 |= 4;
            minQpriceChangePrecision_ = value;
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasMinQpriceChangePrecision => (_hasBits0 & 4) != 0;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearMinQpriceChangePrecision()
    {
        _hasBits0 &= ~4;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        // The as-cast yields null for any other type, which the typed overload turns into false.
        return Equals(other as ResponseReferenceData);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ResponseReferenceData other)
    {
        // A null argument is never equal; the same reference is equal at once, without comparing
        // the fields.
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // Comparisons go through the properties, so an unset field compares as its default; a
        // message with TemplateId unset and one with TemplateId = 0 both pass this check.
        if (TemplateId != other.TemplateId) return false;
        // RepeatedField equality compares elements in order, so ["a","b"] and ["b","a"] are
        // unequal.
        if (!userMsg_.Equals(other.userMsg_)) return false;
        if (!rpCode_.Equals(other.rpCode_)) return false;
        if (PresenceBits != other.PresenceBits) return false;
        if (ClearBits != other.ClearBits) return false;
        // String inequality here is ordinal by value; an unset string reads as "", so it matches
        // an explicit "".
        if (Symbol != other.Symbol) return false;
        if (Exchange != other.Exchange) return false;
        if (ExchangeSymbol != other.ExchangeSymbol) return false;
        if (SymbolName != other.SymbolName) return false;
        if (TradingSymbol != other.TradingSymbol) return false;
        if (TradingExchange != other.TradingExchange) return false;
        if (ProductCode != other.ProductCode) return false;
        if (InstrumentType != other.InstrumentType) return false;
        if (UnderlyingSymbol != other.UnderlyingSymbol) return false;
        if (ExpirationDate != other.ExpirationDate) return false;
        if (Currency != other.Currency) return false;
        if (PutCallIndicator != other.PutCallIndicator) return false;
        if (TickSizeType != other.TickSizeType) return false;
        if (PriceDisplayFormat != other.PriceDisplayFormat) return false;
        if (IsTradable != other.IsTradable) return false;
        if (IsUnderlyingForBinaryContrats != other.IsUnderlyingForBinaryContrats) return false;
        // Doubles are compared by their bit patterns rather than with ==, so two NaNs with
        // identical bits are equal while 0.0 and -0.0 are not.
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StrikePrice, other.StrikePrice)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FtoqPrice, other.FtoqPrice)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(QtofPrice, other.QtofPrice)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MinQpriceChange, other.MinQpriceChange)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MinFpriceChange, other.MinFpriceChange)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SinglePointValue, other.SinglePointValue)) return false;
        if (MinQpriceChangePrecision != other.MinQpriceChangePrecision) return false;
        // The unknown fields must match too; the static object.Equals returns true when both sides
        // are null.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // Starts at 1 and XORs in only the fields whose Has check is true, while the two lists are
        // always mixed in; XOR makes the result independent of the order of these steps.
        int hash = 1;
        if (HasTemplateId) hash ^= TemplateId.GetHashCode();
        hash ^= userMsg_.GetHashCode();
        hash ^= rpCode_.GetHashCode();
        if (HasPresenceBits) hash ^= PresenceBits.GetHashCode();
        if (HasClearBits) hash ^= ClearBits.GetHashCode();
        if (HasSymbol) hash ^= Symbol.GetHashCode();
        if (HasExchange) hash ^= Exchange.GetHashCode();
        if (HasExchangeSymbol) hash ^= ExchangeSymbol.GetHashCode();
        if (HasSymbolName) hash ^= SymbolName.GetHashCode();
        if (HasTradingSymbol) hash ^= TradingSymbol.GetHashCode();
        if (HasTradingExchange) hash ^= TradingExchange.GetHashCode();
        if (HasProductCode) hash ^= ProductCode.GetHashCode();
        if (HasInstrumentType) hash ^= InstrumentType.GetHashCode();
        if (HasUnderlyingSymbol) hash ^= UnderlyingSymbol.GetHashCode();
        if (HasExpirationDate) hash ^= ExpirationDate.GetHashCode();
        if (HasCurrency) hash ^= Currency.GetHashCode();
        if (HasPutCallIndicator) hash ^= PutCallIndicator.GetHashCode();
        if (HasTickSizeType) hash ^= TickSizeType.GetHashCode();
        if (HasPriceDisplayFormat) hash ^= PriceDisplayFormat.GetHashCode();
        if (HasIsTradable) hash ^= IsTradable.GetHashCode();
        if (HasIsUnderlyingForBinaryContrats) hash ^= IsUnderlyingForBinaryContrats.GetHashCode();
        // Uses the same bitwise double comparer as Equals, so doubles that compare equal there
        // also hash the same here.
        if (HasStrikePrice) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StrikePrice);
        if (HasFtoqPrice) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FtoqPrice);
        if (HasQtofPrice) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(QtofPrice);
        if (HasMinQpriceChange) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MinQpriceChange);
        if (HasMinFpriceChange) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MinFpriceChange);
        if (HasSinglePointValue) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SinglePointValue);
        if (HasMinQpriceChangePrecision) hash ^= MinQpriceChangePrecision.GetHashCode();
        // Unknown fields affect the hash only when some have been kept.
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString()
    {
        // Formats the message as diagnostic JSON; the DebuggerDisplay attribute on the class shows
        // the same text in the debugger.
        return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        // WriteRawMessage hands the buffer to InternalWriteTo below, which holds the real
        // field-by-field logic.
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Fields are written in ascending field number, each guarded by its Has check, so unset
        // fields produce no bytes. Each raw tag is the three-byte varint of field * 8 + wire type;
        // for example, SymbolName's tag 800026 gives 800026 mod 128 = 26, emitted as 26 | 128 =
        // 154, then 6250 mod 128 = 106, emitted as 234, then 48.
        if (HasSymbolName)
        {
            output.WriteRawTag(154, 234, 48);
            output.WriteString(SymbolName);
        }
        // Wire type 1 pairs with WriteDouble, which always emits eight little-endian bytes.
        if (HasStrikePrice)
        {
            output.WriteRawTag(145, 238, 48);
            output.WriteDouble(StrikePrice);
        }
        if (HasExpirationDate)
        {
            output.WriteRawTag(154, 238, 48);
            output.WriteString(ExpirationDate);
        }
        if (HasPutCallIndicator)
        {
            output.WriteRawTag(234, 240, 48);
            output.WriteString(PutCallIndicator);
        }
        if (HasProductCode)
        {
            output.WriteRawTag(234, 152, 49);
            output.WriteString(ProductCode);
        }
        if (HasUnderlyingSymbol)
        {
            output.WriteRawTag(146, 170, 49);
            output.WriteString(UnderlyingSymbol);
        }
        if (HasSymbol)
        {
            output.WriteRawTag(162, 225, 53);
            output.WriteString(Symbol);
        }
        if (HasExchange)
        {
            output.WriteRawTag(170, 225, 53);
            output.WriteString(Exchange);
        }
        if (HasExchangeSymbol)
        {
            output.WriteRawTag(146, 226, 53);
            output.WriteString(ExchangeSymbol);
        }
        if (HasInstrumentType)
        {
            output.WriteRawTag(162, 226, 53);
            output.WriteString(InstrumentType);
        }
        // The two lists sit between InstrumentType (110116) and PresenceBits (149138), which keeps
        // the ascending order; each element gets its own tag, and an empty list writes nothing.
        userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
        rpCode_.WriteTo(ref output, _repeated_rpCode_codec);
        // Unsigned varint, so a value such as 1 takes one byte after the three tag bytes.
        if (HasPresenceBits)
        {
            output.WriteRawTag(144, 233, 72);
            output.WriteUInt32(PresenceBits);
        }
        if (HasMinQpriceChangePrecision)
        {
            output.WriteRawTag(224, 222, 74);
            output.WriteInt32(MinQpriceChangePrecision);
        }
        if (HasTickSizeType)
        {
            output.WriteRawTag(186, 163, 75);
            output.WriteString(TickSizeType);
        }
        if (HasCurrency)
        {
            output.WriteRawTag(242, 176, 75);
            output.WriteString(Currency);
        }
        if (HasFtoqPrice)
        {
            output.WriteRawTag(129, 177, 75);
            output.WriteDouble(FtoqPrice);
        }
        if (HasQtofPrice)
        {
            output.WriteRawTag(137, 177, 75);
            output.WriteDouble(QtofPrice);
        }
        if (HasMinQpriceChange)
        {
            output.WriteRawTag(145, 177, 75);
            output.WriteDouble(MinQpriceChange);
        }
        if (HasMinFpriceChange)
        {
            output.WriteRawTag(153, 177, 75);
            output.WriteDouble(MinFpriceChange);
        }
        if (HasSinglePointValue)
        {
            output.WriteRawTag(169, 177, 75);
            output.WriteDouble(SinglePointValue);
        }
        if (HasPriceDisplayFormat)
        {
            output.WriteRawTag(178, 177, 75);
            output.WriteString(PriceDisplayFormat);
        }
        // TemplateId comes this late because its field number, 154467, falls between
        // PriceDisplayFormat (154390) and ClearBits (154571).
        if (HasTemplateId)
        {
            output.WriteRawTag(152, 182, 75);
            output.WriteInt32(TemplateId);
        }
        if (HasClearBits)
        {
            output.WriteRawTag(216, 188, 75);
            output.WriteUInt32(ClearBits);
        }
        if (HasIsTradable)
        {
            output.WriteRawTag(226, 205, 75);
            output.WriteString(IsTradable);
        }
        if (HasIsUnderlyingForBinaryContrats)
        {
            output.WriteRawTag(194, 212, 75);
            output.WriteString(IsUnderlyingForBinaryContrats);
        }
        if (HasTradingSymbol)
        {
            output.WriteRawTag(186, 218, 76);
            output.WriteString(TradingSymbol);
        }
        if (HasTradingExchange)
        {
            output.WriteRawTag(194, 218, 76);
            output.WriteString(TradingExchange);
        }
        // Kept unknown fields go after every known field, so their original position among the
        // known fields is not preserved on output.
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        // Every tag in this message takes exactly three varint bytes, because each tag value lies
        // between 2^14 = 16384 and 2^21 = 2097152 (smallest 800024, largest 1256768). For example,
        // TemplateId = 300 needs a two-byte varint, giving 3 + 2 = 5 bytes.
        if (HasTemplateId) size += 3 + CodedOutputStream.ComputeInt32Size(TemplateId);
        // The list sizes include a tag for every element; two elements "a" and "bc" cost (3 + 1 +
        // 1) + (3 + 1 + 2) = 11 bytes.
        size += userMsg_.CalculateSize(_repeated_userMsg_codec);
        size += rpCode_.CalculateSize(_repeated_rpCode_codec);
        if (HasPresenceBits) size += 3 + CodedOutputStream.ComputeUInt32Size(PresenceBits);
        if (HasClearBits) size += 3 + CodedOutputStream.ComputeUInt32Size(ClearBits);
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Symbol = "ES" adds 3
        // + 1 + 2 = 6.
        if (HasSymbol) size += 3 + CodedOutputStream.ComputeStringSize(Symbol);
        if (HasExchange) size += 3 + CodedOutputStream.ComputeStringSize(Exchange);
        if (HasExchangeSymbol) size += 3 + CodedOutputStream.ComputeStringSize(ExchangeSymbol);
        if (HasSymbolName) size += 3 + CodedOutputStream.ComputeStringSize(SymbolName);
        if (HasTradingSymbol) size += 3 + CodedOutputStream.ComputeStringSize(TradingSymbol);
        if (HasTradingExchange) size += 3 + CodedOutputStream.ComputeStringSize(TradingExchange);
        if (HasProductCode) size += 3 + CodedOutputStream.ComputeStringSize(ProductCode);
        if (HasInstrumentType) size += 3 + CodedOutputStream.ComputeStringSize(InstrumentType);
        if (HasUnderlyingSymbol) size += 3 + CodedOutputStream.ComputeStringSize(UnderlyingSymbol);
        if (HasExpirationDate) size += 3 + CodedOutputStream.ComputeStringSize(ExpirationDate);
        if (HasCurrency) size += 3 + CodedOutputStream.ComputeStringSize(Currency);
        if (HasPutCallIndicator) size += 3 + CodedOutputStream.ComputeStringSize(PutCallIndicator);
        if (HasTickSizeType) size += 3 + CodedOutputStream.ComputeStringSize(TickSizeType);
        if (HasPriceDisplayFormat) size += 3 + CodedOutputStream.ComputeStringSize(PriceDisplayFormat);
        if (HasIsTradable) size += 3 + CodedOutputStream.ComputeStringSize(IsTradable);
        if (HasIsUnderlyingForBinaryContrats) size += 3 + CodedOutputStream.ComputeStringSize(IsUnderlyingForBinaryContrats);
        // Doubles have a fixed eight-byte payload, so each present one adds 11 bytes whatever its
        // value.
        if (HasStrikePrice) size += 3 + 8;
        if (HasFtoqPrice) size += 3 + 8;
        if (HasQtofPrice) size += 3 + 8;
        if (HasMinQpriceChange) size += 3 + 8;
        if (HasMinFpriceChange) size += 3 + 8;
        if (HasSinglePointValue) size += 3 + 8;
        // A negative precision costs 3 + 10 = 13 bytes, because int32 varints are sign-extended.
        if (HasMinQpriceChangePrecision) size += 3 + CodedOutputStream.ComputeInt32Size(MinQpriceChangePrecision);
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        // This total has to match exactly what InternalWriteTo emits, so adding or changing a
        // field means updating both methods, and the merge and parse code as well.
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ResponseReferenceData other)
    {
        // Merging null leaves this message unchanged.
        if (other == null)
        {
            return;
        }
        // Only fields present in other overwrite this message; if other lacks TemplateId, ours
        // keeps its value and its presence bit.
        if (other.HasTemplateId) TemplateId = other.TemplateId;
        // Lists are appended, not replaced, so merging ["x"] into ["a"] gives ["a","x"].
        userMsg_.Add(other.userMsg_);
        rpCode_.Add(other.rpCode_);
        if (other.HasPresenceBits) PresenceBits = other.PresenceBits;
        if (other.HasClearBits) ClearBits = other.ClearBits;
        // The string fields follow the same rule: a value present in other replaces ours, even
        // when it is "".
        if (other.HasSymbol) Symbol = other.Symbol;
        if (other.HasExchange) Exchange = other.Exchange;
        if (other.HasExchangeSymbol) ExchangeSymbol = other.ExchangeSymbol;
        if (other.HasSymbolName) SymbolName = other.SymbolName;
        if (other.HasTradingSymbol) TradingSymbol = other.TradingSymbol;
        if (other.HasTradingExchange) TradingExchange = other.TradingExchange;
        if (other.HasProductCode) ProductCode = other.ProductCode;
        if (other.HasInstrumentType) InstrumentType = other.InstrumentType;
        if (other.HasUnderlyingSymbol) UnderlyingSymbol = other.UnderlyingSymbol;
        if (other.HasExpirationDate) ExpirationDate = other.ExpirationDate;
        if (other.HasCurrency) Currency = other.Currency;
        if (other.HasPutCallIndicator) PutCallIndicator = other.PutCallIndicator;
        if (other.HasTickSizeType) TickSizeType = other.TickSizeType;
        if (other.HasPriceDisplayFormat) PriceDisplayFormat = other.PriceDisplayFormat;
        if (other.HasIsTradable) IsTradable = other.IsTradable;
        if (other.HasIsUnderlyingForBinaryContrats) IsUnderlyingForBinaryContrats = other.IsUnderlyingForBinaryContrats;
        // Assigning through the setters also sets the matching bits in _hasBits0, so merged values
        // count as present.
        if (other.HasStrikePrice) StrikePrice = other.StrikePrice;
        if (other.HasFtoqPrice) FtoqPrice = other.FtoqPrice;
        if (other.HasQtofPrice) QtofPrice = other.QtofPrice;
        if (other.HasMinQpriceChange) MinQpriceChange = other.MinQpriceChange;
        if (other.HasMinFpriceChange) MinFpriceChange = other.MinFpriceChange;
        if (other.HasSinglePointValue) SinglePointValue = other.SinglePointValue;
        if (other.HasMinQpriceChangePrecision) MinQpriceChangePrecision = other.MinQpriceChangePrecision;
        // Unknown fields from both sides are combined rather than one set replacing the other.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        // ReadRawMessage runs InternalMergeFrom below; it merges into the existing contents, so
        // reusing an instance keeps its earlier fields and grows its lists.
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group; returning here without consuming more input
            // lets this message be read as a group, with the caller handling the closing tag.
            if ((tag & 7) == 4)
            {
                return;
            }
            // The switch matches the full tag, so the field number and the wire type must both
            // agree.
            switch (tag)
            {
                default:
                    // Any tag not listed is kept, including a known field sent with another wire
                    // type; TemplateId sent as length-delimited has tag 154467 * 8 + 2 = 1235738
                    // and lands here.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 800026:
                    // Each setter marks its field present; if a singular field appears more than
                    // once in the input, the last value wins.
                    SymbolName = input.ReadString();
                    break;
                case 800529:
                    // ReadDouble consumes exactly the eight bytes that wire type 1 promises.
                    StrikePrice = input.ReadDouble();
                    break;
                case 800538:
                    ExpirationDate = input.ReadString();
                    break;
                case 800874:
                    PutCallIndicator = input.ReadString();
                    break;
                case 805994:
                    ProductCode = input.ReadString();
                    break;
                case 808210:
                    UnderlyingSymbol = input.ReadString();
                    break;
                case 880802:
                    Symbol = input.ReadString();
                    break;
                case 880810:
                    Exchange = input.ReadString();
                    break;
                case 880914:
                    ExchangeSymbol = input.ReadString();
                    break;
                case 880930:
                    InstrumentType = input.ReadString();
                    break;
                case 1062082:
                    // Each occurrence appends its entries to the list rather than replacing it.
                    userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
                    break;
                case 1062130:
                    // Works like the UserMsg case above, using the codec with tag 1062130.
                    rpCode_.AddEntriesFrom(ref input, _repeated_rpCode_codec);
                    break;
                case 1193104:
                    // PresenceBits is read as an unsigned varint; the setter marks bit 2.
                    PresenceBits = input.ReadUInt32();
                    break;
                case 1224544:
                    // ReadInt32 reads the sign-extended varint back, so a ten-byte negative value
                    // round-trips.
                    MinQpriceChangePrecision = input.ReadInt32();
                    break;
                case 1233338:
                    TickSizeType = input.ReadString();
                    break;
                case 1235058:
                    Currency = input.ReadString();
                    break;
                case 1235073:
                    FtoqPrice = input.ReadDouble();
                    break;
                case 1235081:
                    QtofPrice = input.ReadDouble();
                    break;
                case 1235089:
                    MinQpriceChange = input.ReadDouble();
                    break;
                case 1235097:
                    MinFpriceChange = input.ReadDouble();
                    break;
                case 1235113:
                    SinglePointValue = input.ReadDouble();
                    break;
                case 1235122:
                    PriceDisplayFormat = input.ReadString();
                    break;
                case 1235736:
                    // This setter marks bit 256, which makes HasTemplateId true even when the
                    // value read is 0.
                    TemplateId = input.ReadInt32();
                    break;
                case 1236568:
                    // Read as an unsigned varint; the setter marks bit 512.
                    ClearBits = input.ReadUInt32();
                    break;
                case 1238754:
                    IsTradable = input.ReadString();
                    break;
                case 1239618:
                    IsUnderlyingForBinaryContrats = input.ReadString();
                    break;
                case 1256762:
                    TradingSymbol = input.ReadString();
                    break;
                case 1256770:
                    TradingExchange = input.ReadString();
                    break;
            }
        }
    }

    /// <summary>
    /// Container for nested types declared in the ResponseReferenceData message type.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static class Types
    {
        /// <summary>
        /// Each value is a distinct power of two, so values can be combined with bitwise OR into
        /// one uint and tested with AND; for example, ExchangeSymbol | Currency = 1 | 64 = 65, and
        /// (65 &amp; 64) != 0 is true. The values run from 1 through 262144 (2^18) and then jump to
        /// 8388608 (2^23). OriginalName keeps each wire-level name for JSON formatting and
        /// reflection.
        /// </summary>
        public enum PresenceBits
        {
            [OriginalName("EXCHANGE_SYMBOL")] ExchangeSymbol = 1,
            [OriginalName("SYMBOL_NAME")] SymbolName = 2,
            [OriginalName("PRODUCT_CODE")] ProductCode = 4,
            [OriginalName("INSTRUMENT_TYPE")] InstrumentType = 8,
            [OriginalName("UNDERLYING_SYMBOL")] UnderlyingSymbol = 16,
            [OriginalName("EXPIRATION_DATE")] ExpirationDate = 32,
            [OriginalName("CURRENCY")] Currency = 64,
            [OriginalName("PUT_CALL_INDICATOR")] PutCallIndicator = 128,
            [OriginalName("STRIKE_PRICE")] StrikePrice = 256,
            [OriginalName("FPRICE_TO_QPRICE")] FpriceToQprice = 512,
            [OriginalName("QPRICE_TO_FPRICE")] QpriceToFprice = 1024,
            [OriginalName("MIN_QPRICE_CHANGE")] MinQpriceChange = 2048,
            [OriginalName("MIN_FRPICE_CHANGE")] MinFrpiceChange = 4096,
            [OriginalName("SINGLE_POINT_VALUE")] SinglePointValue = 8192,
            [OriginalName("TICK_SIZE_TYPE")] TickSizeType = 16384,
            [OriginalName("PRICE_DISPLAY_FORMAT")] PriceDisplayFormat = 32768,
            [OriginalName("IS_TRADABLE")] IsTradable = 65536,
            [OriginalName("TRADING_SYMBOL")] TradingSymbol = 131072,
            [OriginalName("TRADING_EXCHANGE")] TradingExchange = 262144,
            [OriginalName("IS_UNDERLYING_FOR_BINARY_CONTRACTS")] IsUnderlyingForBinaryContracts = 8388608,
        }
    }
}

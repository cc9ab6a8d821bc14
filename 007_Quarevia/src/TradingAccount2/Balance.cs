/*
 * Holds one account balance record as a protocol buffer message with thirteen optional fields,
 * each tracked for presence so that a field explicitly set to zero can be told apart from one
 * never set. Numeric and boolean fields record presence in one bit each of _hasBits0, while the
 * currency string uses a null backing field instead. Writing runs from WriteTo into
 * InternalWriteTo, with CalculateSize computing the same byte count. Parsing runs from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which assigns through the property setters
 * so presence bits are set as values arrive. Unrecognized tags are kept in _unknownFields and
 * written back out, so they survive a read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

  #region Messages
  /// <summary>
  /// Implements IBufferMessage as well as IMessage, which is what gives the library's reader and
  /// writer the explicit InternalWriteTo and InternalMergeFrom members to call.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Balance : pb::IMessage<Balance>
      , pb::IBufferMessage {
    /// <summary>
    /// The factory supplies a fresh, empty Balance for each parse, so every parsed message starts
    /// with no presence bits set and no unknown fields.
    /// </summary>
    private static readonly pb::MessageParser<Balance> _parser = new pb::MessageParser<Balance>(() => new Balance());
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not handle. It stays null until
    /// the first such field arrives, and it is then copied, compared, hashed, sized and written
    /// along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the twelve non-string fields: 1 Id, 2 AccountId, 4 StatementDate, 8
    /// Balance_, 16 TotalValue, 32 Ote, 64 Upl, 128 Mvo, 256 CashExcess, 512 Collateral, 1024
    /// InitialMargin, 2048 Deleted. Currency has no bit because its presence is a non-null
    /// currency_.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Balance> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 is a position in TradingAccount2Reflection's list of message types, so it must
      // stay aligned with the order of that list.
      get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Balance() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Balance(Balance other) : this() {
      // Copies the presence mask together with every backing field, so the copy reports the same
      // Has* results. A value still lingering in a backing field after a Clear call is copied too,
      // but it stays hidden by the getters.
      _hasBits0 = other._hasBits0;
      id_ = other.id_;
      accountId_ = other.accountId_;
      statementDate_ = other.statementDate_;
      currency_ = other.currency_;
      balance_ = other.balance_;
      totalValue_ = other.totalValue_;
      ote_ = other.ote_;
      upl_ = other.upl_;
      mvo_ = other.mvo_;
      cashExcess_ = other.cashExcess_;
      collateral_ = other.collateral_;
      initialMargin_ = other.initialMargin_;
      deleted_ = other.deleted_;
      // Clone gives the copy its own unknown-field set, so later merges into the copy leave the
      // source's set alone. currency_ can be shared as is because strings are immutable.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Balance Clone() {
      // Delegates to the copy constructor, so changing the clone's fields leaves this instance
      // untouched.
      return new Balance(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private readonly static int IdDefaultValue = 0;

    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Id {
      // An unset field reads as IdDefaultValue (0) even if id_ still holds an older value, because
      // ClearId only drops the bit.
      get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
      set {
        // Any assignment, including 0, marks the field present, so the value is then written to
        // the wire and counted by CalculateSize.
        _hasBits0 |= 1;
        id_ = value;
      }
    }
    /// <summary>Gets whether the id field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the id field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearId() {
      // Only the presence bit is cleared: ~1 keeps every bit except bit 0. id_ keeps its value,
      // but the getter hides it and serialization skips it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 2;
    private readonly static int AccountIdDefaultValue = 0;

    private int accountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int AccountId {
      get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
      set {
        _hasBits0 |= 2;
        accountId_ = value;
      }
    }
    /// <summary>Gets whether the account_id field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAccountId {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the account_id field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAccountId() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "statement_date" field.</summary>
    public const int StatementDateFieldNumber = 3;
    private readonly static long StatementDateDefaultValue = 0L;

    private long statementDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long StatementDate {
      // Same pattern as Id, with bit 4 and a 64-bit value that falls back to 0L when unset.
      get { if ((_hasBits0 & 4) != 0) { return statementDate_; } else { return StatementDateDefaultValue; } }
      set {
        _hasBits0 |= 4;
        statementDate_ = value;
      }
    }
    /// <summary>Gets whether the statement_date field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStatementDate {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the statement_date field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStatementDate() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 4;
    private readonly static string CurrencyDefaultValue = "";

    private string currency_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Currency {
      // Reads as an empty string when currency_ is null, so Currency alone cannot tell unset from
      // empty; HasCurrency can.
      get { return currency_ ?? CurrencyDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so ClearCurrency is the only way
        // back to the unset state. Assigning "" makes the field present, and it is then written as
        // an empty string.
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the currency field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCurrency {
      // Presence here is a null test rather than a bit, which is why no _hasBits0 bit belongs to
      // this field.
      get { return currency_ != null; }
    }
    /// <summary>Clears the value of the currency field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCurrency() {
      // Setting currency_ to null both drops the value and marks the field absent.
      currency_ = null;
    }

    /// <summary>Field number for the "Balance" field.</summary>
    public const int Balance_FieldNumber = 5;
    private readonly static double Balance_DefaultValue = 0D;

    private double balance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Balance_ {
      // Uses bit 8, the next free bit after StatementDate's 4, because Currency takes no bit.
      get { if ((_hasBits0 & 8) != 0) { return balance_; } else { return Balance_DefaultValue; } }
      set {
        _hasBits0 |= 8;
        balance_ = value;
      }
    }
    /// <summary>Gets whether the "Balance" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBalance_ {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "Balance" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBalance_() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "total_value" field.</summary>
    public const int TotalValueFieldNumber = 6;
    private readonly static double TotalValueDefaultValue = 0D;

    private double totalValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double TotalValue {
      get { if ((_hasBits0 & 16) != 0) { return totalValue_; } else { return TotalValueDefaultValue; } }
      set {
        _hasBits0 |= 16;
        totalValue_ = value;
      }
    }
    /// <summary>Gets whether the total_value field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTotalValue {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the total_value field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTotalValue() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "ote" field.</summary>
    public const int OteFieldNumber = 7;
    private readonly static double OteDefaultValue = 0D;

    private double ote_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Ote {
      get { if ((_hasBits0 & 32) != 0) { return ote_; } else { return OteDefaultValue; } }
      set {
        _hasBits0 |= 32;
        ote_ = value;
      }
    }
    /// <summary>Gets whether the ote field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOte {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the ote field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOte() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "upl" field.</summary>
    public const int UplFieldNumber = 8;
    private readonly static double UplDefaultValue = 0D;

    private double upl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Upl {
      get { if ((_hasBits0 & 64) != 0) { return upl_; } else { return UplDefaultValue; } }
      set {
        _hasBits0 |= 64;
        upl_ = value;
      }
    }
    /// <summary>Gets whether the upl field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUpl {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the upl field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUpl() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "mvo" field.</summary>
    public const int MvoFieldNumber = 9;
    private readonly static double MvoDefaultValue = 0D;

    private double mvo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Mvo {
      get { if ((_hasBits0 & 128) != 0) { return mvo_; } else { return MvoDefaultValue; } }
      set {
        _hasBits0 |= 128;
        mvo_ = value;
      }
    }
    /// <summary>Gets whether the mvo field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMvo {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the mvo field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMvo() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "cash_excess" field.</summary>
    public const int CashExcessFieldNumber = 10;
    private readonly static double CashExcessDefaultValue = 0D;

    private double cashExcess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double CashExcess {
      get { if ((_hasBits0 & 256) != 0) { return cashExcess_; } else { return CashExcessDefaultValue; } }
      set {
        _hasBits0 |= 256;
        cashExcess_ = value;
      }
    }
    /// <summary>Gets whether the cash_excess field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCashExcess {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the cash_excess field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCashExcess() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "collateral" field.</summary>
    public const int CollateralFieldNumber = 11;
    private readonly static double CollateralDefaultValue = 0D;

    private double collateral_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Collateral {
      get { if ((_hasBits0 & 512) != 0) { return collateral_; } else { return CollateralDefaultValue; } }
      set {
        _hasBits0 |= 512;
        collateral_ = value;
      }
    }
    /// <summary>Gets whether the collateral field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCollateral {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the collateral field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCollateral() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "initial_margin" field.</summary>
    public const int InitialMarginFieldNumber = 12;
    private readonly static double InitialMarginDefaultValue = 0D;

    private double initialMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double InitialMargin {
      get { if ((_hasBits0 & 1024) != 0) { return initialMargin_; } else { return InitialMarginDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        initialMargin_ = value;
      }
    }
    /// <summary>Gets whether the initial_margin field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInitialMargin {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the initial_margin field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInitialMargin() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "deleted" field.</summary>
    public const int DeletedFieldNumber = 13;
    private readonly static bool DeletedDefaultValue = false;

    private bool deleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Deleted {
      // Reads false when unset, so only HasDeleted tells an explicit false apart from absence.
      get { if ((_hasBits0 & 2048) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the deleted field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleted {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the deleted field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleted() {
      _hasBits0 &= ~2048;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast turns null and any non-Balance object into null, which the typed overload
      // treats as not equal.
      return Equals(other as Balance);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Balance other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to equal without comparing fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset field and one set to its default value compare
      // equal; presence itself is not compared.
      if (Id != other.Id) return false;
      if (AccountId != other.AccountId) return false;
      if (StatementDate != other.StatementDate) return false;
      // The string != operator compares character content ordinally, not references.
      if (Currency != other.Currency) return false;
      // Doubles are compared by bit pattern, unlike the == operator. Two NaN values with identical
      // bits count as equal, while 0.0 and -0.0 do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Balance_, other.Balance_)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalValue, other.TotalValue)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Ote, other.Ote)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Upl, other.Upl)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mvo, other.Mvo)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashExcess, other.CashExcess)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Collateral, other.Collateral)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialMargin, other.InitialMargin)) return false;
      if (Deleted != other.Deleted) return false;
      // The static object.Equals treats two null unknown-field sets as equal and otherwise defers
      // to the set's own equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field only, so field order does not
      // matter. Example: with only Id = 5 set, the result is 1 ^ 5 = 4, since an int hashes to its
      // own value.
      int hash = 1;
      if (HasId) hash ^= Id.GetHashCode();
      if (HasAccountId) hash ^= AccountId.GetHashCode();
      if (HasStatementDate) hash ^= StatementDate.GetHashCode();
      if (HasCurrency) hash ^= Currency.GetHashCode();
      // Uses the same bitwise comparer as Equals, so NaN and -0.0 hash the same way they compare.
      if (HasBalance_) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Balance_);
      if (HasTotalValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalValue);
      if (HasOte) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Ote);
      if (HasUpl) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Upl);
      if (HasMvo) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mvo);
      if (HasCashExcess) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashExcess);
      if (HasCollateral) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Collateral);
      if (HasInitialMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialMargin);
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      // Unknown fields, once any have been read, also feed the hash.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces the library's JSON diagnostic text for the message, which is also what the
      // DebuggerDisplay attribute on the class shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below, which writes fields in ascending
      // field-number order and then any unknown fields.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Presence, not value, decides what is written: a field explicitly set to 0 is still
      // emitted.
      if (HasId) {
        // Each tag is (field number << 3) | wire type. Here that is 1 << 3 | 0 (varint) = 8.
        output.WriteRawTag(8);
        // SInt32 uses ZigZag encoding, so small negative values stay short: -1 encodes as 1, a
        // single byte after the tag.
        output.WriteSInt32(Id);
      }
      if (HasAccountId) {
        output.WriteRawTag(16);
        output.WriteSInt32(AccountId);
      }
      if (HasStatementDate) {
        output.WriteRawTag(24);
        // Tag 24 is field 3 as a varint. SInt64 ZigZag-encodes the long, so 2 becomes 4 and -2
        // becomes 3.
        output.WriteSInt64(StatementDate);
      }
      if (HasCurrency) {
        // Tag 34 = 4 << 3 | 2, the length-delimited wire type. WriteString emits the UTF-8 byte
        // length, then the bytes.
        output.WriteRawTag(34);
        output.WriteString(Currency);
      }
      if (HasBalance_) {
        // Tag 41 = 5 << 3 | 1, the fixed 64-bit wire type, followed by the 8 little-endian bytes
        // of the double.
        output.WriteRawTag(41);
        output.WriteDouble(Balance_);
      }
      if (HasTotalValue) {
        output.WriteRawTag(49);
        output.WriteDouble(TotalValue);
      }
      if (HasOte) {
        output.WriteRawTag(57);
        output.WriteDouble(Ote);
      }
      if (HasUpl) {
        output.WriteRawTag(65);
        output.WriteDouble(Upl);
      }
      if (HasMvo) {
        output.WriteRawTag(73);
        output.WriteDouble(Mvo);
      }
      if (HasCashExcess) {
        output.WriteRawTag(81);
        output.WriteDouble(CashExcess);
      }
      if (HasCollateral) {
        output.WriteRawTag(89);
        output.WriteDouble(Collateral);
      }
      if (HasInitialMargin) {
        output.WriteRawTag(97);
        output.WriteDouble(InitialMargin);
      }
      if (HasDeleted) {
        output.WriteRawTag(104);
        // Tag 104 = 13 << 3 | 0. A bool goes out as a one-byte varint, 0 or 1.
        output.WriteBool(Deleted);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after the known ones, in the order they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Mirrors InternalWriteTo field for field. A change to one must be made in the other, or the
      // computed size and the written bytes will disagree.
      int size = 0;
      if (HasId) {
        // Each tag costs 1 byte because all tags here are below 128, the largest being 104.
        // Example: Id = 64 ZigZags to 128, which needs 2 varint bytes, so the field costs 3.
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Id);
      }
      if (HasAccountId) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
      }
      if (HasStatementDate) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(StatementDate);
      }
      if (HasCurrency) {
        // ComputeStringSize includes the length prefix: "USD" counts 1 length byte plus 3 data
        // bytes, so with the tag the field costs 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      if (HasBalance_) {
        // A double always takes 8 bytes on the wire, plus its 1-byte tag.
        size += 1 + 8;
      }
      if (HasTotalValue) {
        size += 1 + 8;
      }
      if (HasOte) {
        size += 1 + 8;
      }
      if (HasUpl) {
        size += 1 + 8;
      }
      if (HasMvo) {
        size += 1 + 8;
      }
      if (HasCashExcess) {
        size += 1 + 8;
      }
      if (HasCollateral) {
        size += 1 + 8;
      }
      if (HasInitialMargin) {
        size += 1 + 8;
      }
      if (HasDeleted) {
        // One tag byte plus one value byte for the bool.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        // Adds the encoded size of the preserved unknown fields.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Balance other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one; absent fields keep this instance's values
      // and presence bits. Assigning through the setters also sets presence here.
      if (other.HasId) {
        Id = other.Id;
      }
      if (other.HasAccountId) {
        AccountId = other.AccountId;
      }
      if (other.HasStatementDate) {
        StatementDate = other.StatementDate;
      }
      if (other.HasCurrency) {
        // The setter cannot receive null here, because HasCurrency being true means other's
        // currency_ is non-null.
        Currency = other.Currency;
      }
      if (other.HasBalance_) {
        Balance_ = other.Balance_;
      }
      if (other.HasTotalValue) {
        TotalValue = other.TotalValue;
      }
      if (other.HasOte) {
        Ote = other.Ote;
      }
      if (other.HasUpl) {
        Upl = other.Upl;
      }
      if (other.HasMvo) {
        Mvo = other.Mvo;
      }
      if (other.HasCashExcess) {
        CashExcess = other.CashExcess;
      }
      if (other.HasCollateral) {
        Collateral = other.Collateral;
      }
      if (other.HasInitialMargin) {
        InitialMargin = other.InitialMargin;
      }
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      // Unknown fields from other are added to this instance's set, which is created if it was
      // null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom. Values read replace existing ones field by
      // field; the message is not reset first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks an end-group tag. Returning stops this message's parse and hands the
        // tag back to whatever is reading the enclosing group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Cases match the whole tag, field number and wire type together. A known field number
        // arriving with another wire type falls to default and is kept as unknown: field 5 sent as
        // a varint has tag 40, not 41.
        switch(tag) {
          default:
            // MergeFieldFrom consumes the field's value from input and stores it, keeping the loop
            // aligned with the stream.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The setters mark presence. If a field number appears more than once in the input,
            // the last value read wins.
            Id = input.ReadSInt32();
            break;
          }
          case 16: {
            AccountId = input.ReadSInt32();
            break;
          }
          case 24: {
            StatementDate = input.ReadSInt64();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 bytes. An empty string still makes
            // HasCurrency true.
            Currency = input.ReadString();
            break;
          }
          case 41: {
            // Reads exactly 8 bytes, matching the fixed size counted by CalculateSize.
            Balance_ = input.ReadDouble();
            break;
          }
          case 49: {
            TotalValue = input.ReadDouble();
            break;
          }
          case 57: {
            Ote = input.ReadDouble();
            break;
          }
          case 65: {
            Upl = input.ReadDouble();
            break;
          }
          case 73: {
            Mvo = input.ReadDouble();
            break;
          }
          case 81: {
            CashExcess = input.ReadDouble();
            break;
          }
          case 89: {
            Collateral = input.ReadDouble();
            break;
          }
          case 97: {
            InitialMargin = input.ReadDouble();
            break;
          }
          case 104: {
            // Any nonzero varint reads as true.
            Deleted = input.ReadBool();
            break;
          }
        }
      }
    }

  }
  #endregion
}

#endregion Designer generated code

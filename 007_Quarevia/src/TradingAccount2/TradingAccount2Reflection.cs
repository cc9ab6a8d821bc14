/*
 * Holds the file descriptor that every message type in the TradingAccount2 namespace consults
 * through its static Descriptor property. The static constructor builds it once, the first time
 * the class is used. It converts the embedded Base64 text to bytes and passes them, with a table
 * of CLR types, parsers and property names, to FileDescriptor.FromGeneratedCode. The order of that
 * table fixes each type's index in Descriptor.MessageTypes. Each message class hard-codes its
 * index, for example SalesSeries uses 3 and CurrencyRateSourcesRequest uses 10, so the table and
 * those constants must change together.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

/// <summary>Holder for reflection information generated from WebAPI/trading_account_2.proto</summary>
public static partial class TradingAccount2Reflection {

  #region Descriptor
  /// <summary>File descriptor for WebAPI/trading_account_2.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the value built by the static constructor. Any access to this property runs the
    // constructor first, so callers never see it unset.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor and read-only afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once per application domain, before the first access to any static member. A failure here
  /// surfaces as a TypeInitializationException at every later use.
  /// </summary>
  static TradingAccount2Reflection() {
    // The concatenated text is decoded as Base64 into raw descriptor bytes. Text that is not valid
    // Base64 makes Convert.FromBase64String throw a FormatException here.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5XZWJBUEkvdHJhZGluZ19hY2NvdW50XzIucHJvdG8SEXRyYWRpbmdfYWNj",
          "b3VudF8yIhEKD0FjY291bnRzUmVxdWVzdCJCCg5BY2NvdW50c1JlcG9ydBIw",
          "Cgpicm9rZXJhZ2VzGAEgAygLMhwudHJhZGluZ19hY2NvdW50XzIuQnJva2Vy",
          "YWdlIlsKCUJyb2tlcmFnZRIKCgJpZBgBIAEoDRIMCgRuYW1lGAIgASgJEjQK",
          "DHNhbGVzX3NlcmllcxgDIAMoCzIeLnRyYWRpbmdfYWNjb3VudF8yLlNhbGVz",
          "U2VyaWVzIlkKC1NhbGVzU2VyaWVzEg4KBm51bWJlchgBIAEoCRIMCgRuYW1l",
          "GAIgASgJEiwKCGFjY291bnRzGAMgAygLMhoudHJhZGluZ19hY2NvdW50XzIu",
          "QWNjb3VudCKZAQoHQWNjb3VudBISCgphY2NvdW50X2lkGAEgASgREiAKGGJy",
          "b2tlcmFnZV9hY2NvdW50X251bWJlchgCIAEoCRIMCgRuYW1lGAMgASgJEhsK",
          "E2xhc3Rfc3RhdGVtZW50X2RhdGUYBCABKBISFAoMaXNfdmlld19vbmx5GAUg",
          "ASgIEhcKD2lzX3VuYXV0aG9yaXplZBgGIAEoCCIeChxMYXN0U3RhdGVtZW50",
          "QmFsYW5jZXNSZXF1ZXN0IksKG0xhc3RTdGF0ZW1lbnRCYWxhbmNlc1JlcG9y",
          "dBIsCghiYWxhbmNlcxgBIAMoCzIaLnRyYWRpbmdfYWNjb3VudF8yLkJhbGFu",
          "Y2UiFgoUQ3VycmVuY3lSYXRlc1JlcXVlc3Qi8gEKB0JhbGFuY2USCgoCaWQY",
          "ASABKBESEgoKYWNjb3VudF9pZBgCIAEoERIWCg5zdGF0ZW1lbnRfZGF0ZRgD",
          "IAEoEhIQCghjdXJyZW5jeRgEIAEoCRIPCgdiYWxhbmNlGAUgASgBEhMKC3Rv",
          "dGFsX3ZhbHVlGAYgASgBEgsKA290ZRgHIAEoARILCgN1cGwYCCABKAESCwoD",
          "bXZvGAkgASgBEhMKC2Nhc2hfZXhjZXNzGAogASgBEhIKCmNvbGxhdGVyYWwY",
          "CyABKAESFgoOaW5pdGlhbF9tYXJnaW4YDCABKAESDwoHZGVsZXRlZBgNIAEo",
          "CCIVChNDdXJyZW5jeVJhdGVzUmVwb3J0IhwKGkN1cnJlbmN5UmF0ZVNvdXJj",
          "ZXNSZXF1ZXN0IhsKGUN1cnJlbmN5UmF0ZVNvdXJjZXNSZXBvcnQ="));
    // The empty FileDescriptor array means this descriptor is built with no other descriptor files
    // as dependencies. In the type table, a null property list belongs to a message with no
    // fields. A named list binds each field, in declaration order, to a CLR property. That is why
    // "Balance_" appears for Balance: a C# member cannot share its enclosing type's name. The
    // entries are numbered 0 to 11, and that position becomes each type's MessageTypes index.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.AccountsRequest), global::TradingAccount2.AccountsRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.AccountsReport), global::TradingAccount2.AccountsReport.Parser, new[]{ "Brokerages" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.Brokerage), global::TradingAccount2.Brokerage.Parser, new[]{ "Id", "Name", "SalesSeries" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.SalesSeries), global::TradingAccount2.SalesSeries.Parser, new[]{ "Number", "Name", "Accounts" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.Account), global::TradingAccount2.Account.Parser, new[]{ "AccountId", "BrokerageAccountNumber", "Name", "LastStatementDate", "IsViewOnly", "IsUnauthorized" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.LastStatementBalancesRequest), global::TradingAccount2.LastStatementBalancesRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.LastStatementBalancesReport), global::TradingAccount2.LastStatementBalancesReport.Parser, new[]{ "Balances" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.CurrencyRatesRequest), global::TradingAccount2.CurrencyRatesRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.Balance), global::TradingAccount2.Balance.Parser, new[]{ "Id", "AccountId", "StatementDate", "Currency", "Balance_", "TotalValue", "Ote", "Upl", "Mvo", "CashExcess", "Collateral", "InitialMargin", "Deleted" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.CurrencyRatesReport), global::TradingAccount2.CurrencyRatesReport.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.CurrencyRateSourcesRequest), global::TradingAccount2.CurrencyRateSourcesRequest.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::TradingAccount2.CurrencyRateSourcesReport), global::TradingAccount2.CurrencyRateSourcesReport.Parser, null, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code

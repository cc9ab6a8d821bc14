/*
 * Builds the protobuf reflection descriptor for the RequestTickBarReplay message once and exposes
 * it. The static constructor decodes an embedded base64 blob into descriptor bytes, then passes
 * them to FileDescriptor.FromGeneratedCode along with the message's CLR type, parser, fifteen
 * property names and four nested enum types. The result is stored in a private static field that
 * the Descriptor property only reads.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {

  /// <summary>Holder for reflection information generated from request_tick_bar_replay.proto</summary>
  public static class RequestTickBarReplayReflection {

    #region Descriptor
    /// <summary>File descriptor for request_tick_bar_replay.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before this getter is first used, so callers get the built
      // descriptor, or a TypeInitializationException if building it failed.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static RequestTickBarReplayReflection() {
      // Joining the chunks and decoding them yields the serialized file descriptor; a malformed
      // chunk would make FromBase64String throw FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1yZXF1ZXN0X3RpY2tfYmFyX3JlcGxheS5wcm90bxIDcnRpIsEFChRSZXF1",
            "ZXN0VGlja0JhclJlcGxheRIVCgt0ZW1wbGF0ZV9pZBjjtgkgAigFEhIKCHVz",
            "ZXJfbXNnGJiNCCADKAkSEAoGc3ltYm9sGJTcBiABKAkSEgoIZXhjaGFuZ2UY",
            "ldwGIAEoCRI1CghiYXJfdHlwZRigowcgASgOMiEucnRpLlJlcXVlc3RUaWNr",
            "QmFyUmVwbGF5LkJhclR5cGUSPAoMYmFyX3N1Yl90eXBlGKijByABKA4yJC5y",
            "dGkuUmVxdWVzdFRpY2tCYXJSZXBsYXkuQmFyU3ViVHlwZRIcChJiYXJfdHlw",
            "ZV9zcGVjaWZpZXIYwoUJIAEoCRIVCgtzdGFydF9pbmRleBiqqwkgASgFEhYK",
            "DGZpbmlzaF9pbmRleBirqwkgASgFEhgKDnVzZXJfbWF4X2NvdW50GKSzCSAB",
            "KAUSIQoXY3VzdG9tX3Nlc3Npb25fb3Blbl9zc20YqaMHIAEoBRIiChhjdXN0",
            "b21fc2Vzc2lvbl9jbG9zZV9zc20YqqMHIAEoBRI4CglkaXJlY3Rpb24YhY4J",
            "IAEoDjIjLnJ0aS5SZXF1ZXN0VGlja0JhclJlcGxheS5EaXJlY3Rpb24SOQoK",
            "dGltZV9vcmRlchi7jgkgASgOMiMucnRpLlJlcXVlc3RUaWNrQmFyUmVwbGF5",
            "LlRpbWVPcmRlchIVCgtyZXN1bWVfYmFycxiqsAkgASgIIjYKB0JhclR5cGUS",
            "DAoIVElDS19CQVIQARINCglSQU5HRV9CQVIQAhIOCgpWT0xVTUVfQkFSEAMi",
            "JQoKQmFyU3ViVHlwZRILCgdSRUdVTEFSEAESCgoGQ1VTVE9NEAIiIAoJRGly",
            "ZWN0aW9uEgkKBUZJUlNUEAESCAoETEFTVBACIigKCVRpbWVPcmRlchIMCghG",
            "T1JXQVJEUxABEg0KCUJBQ0tXQVJEUxAC"));
      // The empty array declares no imported files; the property names follow the message's field
      // order so reflection can pair each field with its C# property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Renlarex.RequestTickBarReplay), global::Renlarex.RequestTickBarReplay.Parser, new[]{ "TemplateId", "UserMsg", "Symbol", "Exchange", "BarType", "BarSubType", "BarTypeSpecifier", "StartIndex", "FinishIndex", "UserMaxCount", "CustomSessionOpenSsm", "CustomSessionCloseSsm", "Direction", "TimeOrder", "ResumeBars" }, null, new[]{ typeof(global::Renlarex.RequestTickBarReplay.Types.BarType), typeof(global::Renlarex.RequestTickBarReplay.Types.BarSubType), typeof(global::Renlarex.RequestTickBarReplay.Types.Direction), typeof(global::Renlarex.RequestTickBarReplay.Types.TimeOrder) }, null, null)
          }));
    }
    #endregion
  }
}
#endregion

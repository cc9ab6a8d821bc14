#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

  /// <summary>Holder for reflection information generated from WebAPI/strategy_2.proto</summary>
  public static class Strategy2Reflection {

    #region Descriptor
    /// <summary>File descriptor for WebAPI/strategy_2.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this getter first makes the runtime run the static constructor, so under normal
      // type initialization a caller never sees the field unset. If that constructor throws, for
      // example on malformed bytes or mismatched dependencies, the type fails to initialize. Every
      // later access then throws TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor assigns this field, and it does so once, after the descriptor
    /// has been fully built and cross-linked. The runtime runs a static constructor at most once
    /// per type and blocks other threads until it finishes. This lets several threads read the
    /// cached descriptor concurrently without extra locking.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The steps must run in this order: decode the bytes, then build the descriptor from them. The
    /// dependency array reads the Descriptor property of each imported schema's reflection class.
    /// That read runs those classes' own static constructors first, so every imported descriptor
    /// exists before this file is linked against it. Message types here can refer to imported types
    /// such as the decimal, named-value, text and timestamp messages, so linking needs them first.
    /// </summary>
    static Strategy2Reflection() {
      // The base64 text is split into many fragments that string.Concat rejoins into one string
      // before decoding. Convert.FromBase64String throws FormatException if the joined text is not
      // valid base64, and that exception would abort the static constructor. The decoded bytes are
      // a serialized FileDescriptorProto, the schema's own description of its messages, fields,
      // enums and imports. Editing this text by hand changes the schema seen at runtime, so it
      // must stay consistent with the type table below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdXZWJBUEkvc3RyYXRlZ3lfMi5wcm90bxIKc3RyYXRlZ3lfMhoXV2ViQVBJ",
            "L21ldGFkYXRhXzIucHJvdG8aIldlYkFQSS9zdHJhdGVneV9kZWZpbml0aW9u",
            "XzIucHJvdG8aFGNvbW1vbi9kZWNpbWFsLnByb3RvGhVjb21tb24vc2hhcmVk",
            "XzEucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8iOAod",
            "QWxnb1N0cmF0ZWd5RGVmaW5pdGlvblJlcXVlc3QSFwoPYWxnb19zdHJhdGVn",
            "aWVzGAEgAygJInAKHEFsZ29TdHJhdGVneURlZmluaXRpb25SZXBvcnQSUAoZ",
            "YWxnb19zdHJhdGVneV9kZWZpbml0aW9ucxgBIAMoCzItLnN0cmF0ZWd5X2Rl",
            "ZmluaXRpb25fMi5BbGdvU3RyYXRlZ3lEZWZpbml0aW9uIqMCChlTdHJhdGVn",
            "eURlZmluaXRpb25SZXF1ZXN0EkYKE3N0cmF0ZWd5X2RlZmluaXRpb24YASAC",
            "KAsyKS5zdHJhdGVneV9kZWZpbml0aW9uXzIuU3RyYXRlZ3lEZWZpbml0aW9u",
            "EhIKCmFjY291bnRfaWQYAiABKBESNwoZZXhjaGFuZ2VfZXh0cmFfYXR0cmli",
            "dXRlcxgDIAMoCzIULnNoYXJlZF8xLk5hbWVkVmFsdWUSFAoMaXNfc2ltdWxh",
            "dGVkGAQgASgIEiMKG2FsbG93X25vbl90cmFkYWJsZV9zdHJhdGVneRgFIAEo",
            "CBIaChJzZW5kZXJfbG9jYXRpb25faWQYBiABKAkSGgoSc2VuZGVyX29wZXJh",
            "dG9yX2lkGAcgASgJIpwBChhTdHJhdGVneURlZmluaXRpb25SZXBvcnQSNwoR",
            "Y29udHJhY3RfbWV0YWRhdGEYASACKAsyHC5tZXRhZGF0YV8yLkNvbnRyYWN0",
            "TWV0YWRhdGESMgoacmVhc29uX2Zvcl9ub25fdHJhZGFiaWxpdHkYAiABKAsy",
            "Di5zaGFyZWRfMS5UZXh0EhMKC29wZXJhdG9yX2lkGAMgASgJIk4KD1N0cmF0",
            "ZWd5TGVnRmlsbBIUCgxsZWdfb3JkZXJfaWQYASACKAkSGAoQbGVnX2V4ZWN1",
            "dGlvbl9pZBgCIAIoCRILCgNxdHkYAyACKAEicAoNU3ludGhldGljSGFuZxIP",
            "CgdoYW5nX2lkGAEgAigREhsKD3VpbnQzMl9odW5nX3F0eRgCIAEoDUICGAES",
            "HgoIaHVuZ19xdHkYBCABKAsyDC5jcWcuRGVjaW1hbBIRCglvcmRlcl9pZHMY",
            "AyADKAkizQEKG1N5bnRoZXRpY1N0cmF0ZWd5UHJvcGVydGllcxJKChtzdHJh",
            "dGVneV90cmFkaW5nX3BhcmFtZXRlcnMYASABKAsyJS5zdHJhdGVneV8yLlN0",
            "cmF0ZWd5VHJhZGluZ1BhcmFtZXRlcnMSFwoPb3JpZ2luX29yZGVyX2lkGAIg",
            "ASgJEhUKDXJvb3Rfb3JkZXJfaWQYAyABKAkSGgoSb3JpZ2luX25vZGVfbnVt",
            "YmVyGAYgASgREhAKCHJlbGVhc2VkGAUgASgISgQIBBAFIoQDChlTdHJhdGVn",
            "eVRyYWRpbmdQYXJhbWV0ZXJzEkoKF21hcmtldF9vcmRlcl9wYXJhbWV0ZXJz",
            "GAEgAygLMikuc3RyYXRlZ3lfMi5TdHJhdGVneU1hcmtldE9yZGVyUGFyYW1l",
            "dGVycxJIChZsaW1pdF9vcmRlcl9wYXJhbWV0ZXJzGAIgAygLMiguc3RyYXRl",
            "Z3lfMi5TdHJhdGVneUxpbWl0T3JkZXJQYXJhbWV0ZXJzEkYKFXN0b3Bfb3Jk",
            "ZXJfcGFyYW1ldGVycxgDIAMoCzInLnN0cmF0ZWd5XzIuU3RyYXRlZ3lTdG9w",
            "T3JkZXJQYXJhbWV0ZXJzEkkKFmFnZ3JlZ2F0aW9uX3BhcmFtZXRlcnMYBCAD",
            "KAsyKS5zdHJhdGVneV8yLlN0cmF0ZWd5QWdncmVnYXRpb25QYXJhbWV0ZXJz",
            "Ej4KDmxlZ19wYXJhbWV0ZXJzGAUgAygLMiYuc3RyYXRlZ3lfMi5TdHJhdGVn",
            "eU9yZGVyTGVnUGFyYW1ldGVycyK6AQoaU3RyYXRlZ3lPcmRlckxlZ1BhcmFt",
            "ZXRlcnMSEQoJbm9kZV9wYXRoGAUgASgJEhIKCmFjY291bnRfaWQYAiABKBES",
            "HgoWb3Blbl9jbG9zZV9pbnN0cnVjdGlvbhgDIAEoDRIYChBzcGVjdWxhdGlv",
            "bl90eXBlGAQgASgNEhUKDWV4dGVuZGVkX3NpZGUYBiABKA0SEQoJbG9jYXRl",
            "X2lkGAcgASgJEhEKCXJlc2VydmVkMRgBIAEoDSJoCh1TdHJhdGVneU1hcmtl",
            "dE9yZGVyUGFyYW1ldGVycxIRCglub2RlX3BhdGgYBSABKAkSIQoZcmVwbGVu",
            "aXNoX29uX3ByaW1hcnlfZmlsbBgCIAEoCBIRCglyZXNlcnZlZDEYASABKA0i",
            "owUKHFN0cmF0ZWd5TGltaXRPcmRlclBhcmFtZXRlcnMSEQoJbm9kZV9wYXRo",
            "GAkgASgJEiEKGXJlcGxlbmlzaF9vbl9wcmltYXJ5X2ZpbGwYAiABKAgSFQoN",
            "b3ZlcmZpbGxfbW9kZRgDIAEoDRIeChZhbGlnbl90b19zdHJhdGVneV9sb3Rz",
            "GAQgASgNEhYKDnByaWNpbmdfbWV0aG9kGAUgASgNEjEKDnByaWNlX3NoaWZ0",
            "aW5nGAYgASgLMhkuc3RyYXRlZ3lfMi5QcmljZVNoaWZ0aW5nEj4KEGxlZ19k",
            "ZXNjcmlwdGlvbnMYByADKAsyJC5zdHJhdGVneV8yLkxpbWl0T3JkZXJMZWdE",
            "ZXNjcmlwdGlvbhIfChdpY2ViZXJnX2h1bmdfbG90c19saW1pdBgIIAEoARIR",
            "CglyZXNlcnZlZDEYASABKA0icAoMT3ZlcmZpbGxNb2RlEhgKFE9WRVJGSUxM",
            "X01PREVfTUFOVUFMEAESIwofT1ZFUkZJTExfTU9ERV9BVVRPTUFUSUNfSEVE",
            "R0lORxACEiEKHU9WRVJGSUxMX01PREVfQVZPSURfT1ZFUkZJTExTEAMigQEK",
            "E0FsaWduVG9TdHJhdGVneUxvdHMSHwobQUxJR05fVE9fU1RSQVRFR1lfTE9U",
            "U19OT05FEAESKQolQUxJR05fVE9fU1RSQVRFR1lfTE9UU19TRUNPTkRBUllf",
            "T05MWRACEh4KGkFMSUdOX1RPX1NUUkFURUdZX0xPVFNfQUxMEAMiYQoNUHJp",
            "Y2luZ01ldGhvZBIoCiRQUklDSU5HX01FVEhPRF9JTkRFUEVOREVOVF9MT1Rf",
            "UFJJQ0UQARImCiJQUklDSU5HX01FVEhPRF9BVkVSQUdFX09SREVSX1BSSUNF",
            "EAIiqwEKG1N0cmF0ZWd5U3RvcE9yZGVyUGFyYW1ldGVycxIRCglub2RlX3Bh",
            "dGgYBCABKAkSEQoJc3RvcF9zaWRlGAIgAigNEiEKGXJlcGxlbmlzaF9vbl9w",
            "cmltYXJ5X2ZpbGwYAyABKAgSEQoJcmVzZXJ2ZWQxGAEgASgNIjAKCFN0b3BT",
            "aWRlEhEKDVNUT1BfU0lERV9CSUQQARIRCg1TVE9QX1NJREVfQVNLEAIi4QIK",
            "HVN0cmF0ZWd5QWdncmVnYXRpb25QYXJhbWV0ZXJzEhEKCW5vZGVfcGF0aBgF",
            "IAEoCRIVCg1vdmVyZmlsbF9tb2RlGAIgAigNEjEKDnByaWNlX3NoaWZ0aW5n",
            "GAMgASgLMhkuc3RyYXRlZ3lfMi5QcmljZVNoaWZ0aW5nEjsKDHBhdHRlcm5f",
            "bGVncxgEIAMoCzIlLnN0cmF0ZWd5XzIuQWdncmVnYXRpb25MZWdEZXNjcmlw",
            "dGlvbhIRCglyZXNlcnZlZDEYASABKA0ikgEKEEFnZ3JPdmVyZmlsbE1vZGUS",
            "JgoiQUdHUl9PVkVSRklMTF9NT0RFX0FWT0lEX09WRVJGSUxMUxABEiYKIkFH",
            "R1JfT1ZFUkZJTExfTU9ERV9BQ0NFUFRfT1ZFUkZJTEwQAhIuCipBR0dSX09W",
            "RVJGSUxMX01PREVfUFJFU0VSVkVfUVVFVUVfUE9TSVRJT04QAyKeAgoZQWdn",
            "cmVnYXRpb25MZWdEZXNjcmlwdGlvbhITCgtub2RlX251bWJlchgGIAEoERIk",
            "Chh1aW50MzJfd29ya2luZ190aHJlc2hvbGQYAiABKA1CAhgBEicKEXdvcmtp",
            "bmdfdGhyZXNob2xkGAUgASgLMgwuY3FnLkRlY2ltYWwSRAoYbWFya2V0X3Rh",
            "a2luZ19wYXJhbWV0ZXJzGAMgAigLMiIuc3RyYXRlZ3lfMi5NYXJrZXRUYWtp",
            "bmdQYXJhbWV0ZXJzEkQKGG1hcmtldF9tYWtpbmdfcGFyYW1ldGVycxgEIAIo",
            "CzIiLnN0cmF0ZWd5XzIuTWFya2V0TWFraW5nUGFyYW1ldGVycxIRCglyZXNl",
            "cnZlZDEYASABKA0icAoNUHJpY2VTaGlmdGluZxISCgpwcmljZV9zdGVwGAEg",
            "AigFEiMKF3VpbnQzMl9maWxsZWRfcXR5X2RlbHRhGAIgASgNQgIYARImChBm",
            "aWxsZWRfcXR5X2RlbHRhGAMgASgLMgwuY3FnLkRlY2ltYWwi2AQKGExpbWl0",
            "T3JkZXJMZWdEZXNjcmlwdGlvbhITCgtub2RlX251bWJlchgMIAEoERI7ChNw",
            "cmltYXJ5X29yZGVyX2xpbWl0GAIgASgLMh4uc3RyYXRlZ3lfMi5QcmltYXJ5",
            "T3JkZXJzTGltaXQSPQoUcHJpbWFyeV9vcmRlcl9zbmlwZXIYAyABKAsyHy5z",
            "dHJhdGVneV8yLlByaW1hcnlPcmRlcnNTbmlwZXISQAoWc2Vjb25kYXJ5X29y",
            "ZGVyc19saW1pdBgEIAEoCzIgLnN0cmF0ZWd5XzIuU2Vjb25kYXJ5T3JkZXJz",
            "TGltaXQSQgoXc2Vjb25kYXJ5X29yZGVyc19tYXJrZXQYBSABKAsyIS5zdHJh",
            "dGVneV8yLlNlY29uZGFyeU9yZGVyc01hcmtldBJAChZzZWNvbmRhcnlfb3Jk",
            "ZXJzX3BheXVwGAYgASgLMiAuc3RyYXRlZ3lfMi5TZWNvbmRhcnlPcmRlcnNQ",
            "YXlVcBJGChlzZWNvbmRhcnlfb3JkZXJzX3RyYWlsaW5nGAcgASgLMiMuc3Ry",
            "YXRlZ3lfMi5TZWNvbmRhcnlPcmRlcnNUcmFpbGluZxIkChxwcm9wb3J0aW9u",
            "YWxfZXhlY3V0aW9uX3JhdGlvGAggASgBEhkKEXZvbHVtZV9tdWx0aXBsaWVy",
            "GAkgASgBEiEKFXVpbnQzMl93b3JrX3RocmVzaG9sZBgKIAEoDUICGAESJAoO",
            "d29ya190aHJlc2hvbGQYCyABKAsyDC5jcWcuRGVjaW1hbBIRCglyZXNlcnZl",
            "ZDEYASABKA0ixAcKElByaW1hcnlPcmRlcnNMaW1pdBIkChh1aW50MzJfbWlu",
            "X3F0eV9pbmNyZW1lbnQYASABKA1CAhgBEicKEW1pbl9xdHlfaW5jcmVtZW50",
            "GBIgASgLMgwuY3FnLkRlY2ltYWwSHgoWcXVldWVfaG9sZGVyc19taW5fc2l6",
            "ZRgCIAEoDRIeChZxdWV1ZV9ob2xkZXJzX21heF9zaXplGAMgASgNEh4KFnF1",
            "ZXVlX2hvbGRlcnNfZGlzdGFuY2UYBCABKA0SJAocb3JkZXJfc2l6ZV9yZXN0",
            "b3JlX3RocmVzaG9sZBgFIAEoDRIeChJ1aW50MzJfdmlzaWJsZV9xdHkYBiAB",
            "KA1CAhgBEiEKC3Zpc2libGVfcXR5GBMgASgLMgwuY3FnLkRlY2ltYWwSIgoW",
            "dWludDMyX21pbl92aXNpYmxlX3F0eRgHIAEoDUICGAESJQoPbWluX3Zpc2li",
            "bGVfcXR5GBQgASgLMgwuY3FnLkRlY2ltYWwSIgoad29ya2luZ19vcmRlcnNf",
            "cHJpY2VfcmFuZ2UYCCABKA0SGAoQbWluX3ByaWNlX2NoYW5nZRgJIAEoDRIm",
            "Ch5wcmltYXJ5X29yZGVyc19maWZvX3F1ZXVlX3NpemUYCiABKA0SGwoTZm9y",
            "Y2VfdXBkYXRlX3BlcmlvZBgLIAEoDRIfChdpZ25vcmVfb2JzZXJ2ZWRfbWFy",
            "a2V0cxgMIAEoCBITCgttYXhfZGltbWluZxgNIAEoDRIcChRmYXJfZnJvbV9t",
            "YXJrZXRfbW9kZRgOIAEoDRIaChJ0aWNrc19hd2F5X3RvX3dvcmsYDyABKAUS",
            "EQoJZG9tX3VzYWdlGBAgASgNEhoKEmRvbV9tdWx0aWxldmVsX3F0eRgRIAEo",
            "DSKEAQoRRmFyRnJvbU1hcmtldE1vZGUSIgoeRkFSX0ZST01fTUFSS0VUX01P",
            "REVfTk9fT1JERVJTEAESJwojRkFSX0ZST01fTUFSS0VUX01PREVfTU9WRV9B",
            "V0FZX09OTFkQAhIiCh5GQVJfRlJPTV9NQVJLRVRfTU9ERV9ET05UX01PVkUQ",
            "AyKhAQoMRE9NVXNhZ2VNb2RlEhsKF0RPTV9VU0FHRV9NT0RFX1RPUF9PTkxZ",
            "EAESHgoaRE9NX1VTQUdFX01PREVfTVVMVElMRVZFTFMQAhIoCiRET01fVVNB",
            "R0VfTU9ERV9GVUxMX1NJWkVfV09SU1RfUFJJQ0UQAxIqCiZET01fVVNBR0Vf",
            "TU9ERV9GVUxMX1NJWkVfQVZFUkFHRV9QUklDRRAEInwKE1ByaW1hcnlPcmRl",
            "cnNTbmlwZXISFAoMbGVnX2R1cmF0aW9uGAEgAigNIk8KC0xlZ0R1cmF0aW9u",
            "EhQKEExFR19EVVJBVElPTl9EQVkQARIUChBMRUdfRFVSQVRJT05fRkFLEAIS",
            "FAoQTEVHX0RVUkFUSU9OX0ZPSxADIi4KFFNlY29uZGFyeU9yZGVyc0xpbWl0",
            "EhYKDmluaXRpYWxfb2Zmc2V0GAEgASgBIhcKFVNlY29uZGFyeU9yZGVyc01h",
            "cmtldCKFAgoUU2Vjb25kYXJ5T3JkZXJzUGF5VXASDgoGb2Zmc2V0GAEgAigB",
            "EhYKDmluaXRpYWxfb2Zmc2V0GAIgASgBEhkKEWNvbmRpdGlvbl90aW1lb3V0",
            "GAMgASgNEiwKIHVpbnQzMl9jb25kaXRpb25fYWJzb2x1dGVfdm9sdW1lGAQg",
            "ASgNQgIYARIvChljb25kaXRpb25fYWJzb2x1dGVfdm9sdW1lGAcgASgLMgwu",
            "Y3FnLkRlY2ltYWwSJwofY29uZGl0aW9uX29wcG9zaXRlX3ZvbHVtZV9yYXRp",
            "bxgFIAEoARIiChpjb25kaXRpb25fYmJhX3ZvbHVtZV9yYXRpbxgGIAEoASKf",
            "AgoXU2Vjb25kYXJ5T3JkZXJzVHJhaWxpbmcSFwoPdHJhaWxpbmdfb2Zmc2V0",
            "GAEgAigBEhQKDHRyYWlsaW5nX3BlZxgCIAIoDRIWCg5pbml0aWFsX29mZnNl",
            "dBgDIAEoARIRCgltYXhfdHJhaWwYBCABKAESLAogdWludDMyX2NvbmRpdGlv",
            "bl9hYnNvbHV0ZV92b2x1bWUYBSABKA1CAhgBEi8KGWNvbmRpdGlvbl9hYnNv",
            "bHV0ZV92b2x1bWUYCCABKAsyDC5jcWcuRGVjaW1hbBInCh9jb25kaXRpb25f",
            "b3Bwb3NpdGVfdm9sdW1lX3JhdGlvGAYgASgBEiIKGmNvbmRpdGlvbl9iYmFf",
            "dm9sdW1lX3JhdGlvGAcgASgBIs8BChZNYXJrZXRUYWtpbmdQYXJhbWV0ZXJz",
            "EhoKEmFsbG9jYXRpb25fcGVyY2VudBgBIAIoARIXCg93b3JraW5nX3RpbWVv",
            "dXQYAiACKA0SEgoKb3JkZXJfdHlwZRgDIAIoDSJsChpNYXJrZXRUYWtpbmdM",
            "aW1pdE9yZGVyVHlwZRImCiJNQVJLRVRfVEFLSU5HX0xJTUlUX09SREVSX1RZ",
            "UEVfTE1UEAESJgoiTUFSS0VUX1RBS0lOR19MSU1JVF9PUkRFUl9UWVBFX01L",
            "VBACIpMCChZNYXJrZXRNYWtpbmdQYXJhbWV0ZXJzEhoKEmFsbG9jYXRpb25f",
            "cGVyY2VudBgBIAEoARIeChJ1aW50MzJfdmlzaWJsZV9xdHkYAiABKA1CAhgB",
            "EiIKFnVpbnQzMl9taW5fdmlzaWJsZV9xdHkYAyABKA1CAhgBEiUKGXVpbnQz",
            "Ml9uYXRpdmVfdmlzaWJsZV9xdHkYBCABKA1CAhgBEiEKC3Zpc2libGVfcXR5",
            "GAUgASgLMgwuY3FnLkRlY2ltYWwSJQoPbWluX3Zpc2libGVfcXR5GAYgASgL",
            "MgwuY3FnLkRlY2ltYWwSKAoSbmF0aXZlX3Zpc2libGVfcXR5GAcgASgLMgwu",
            "Y3FnLkRlY2ltYWwingEKElN5bnRoZXRpY0xpcXVpZGF0ZRISCgphY2NvdW50",
            "X2lkGAEgAigREhAKCG9yZGVyX2lkGAIgAigJEg8KB2hhbmdfaWQYAyACKBES",
            "GQoNd2hlbl91dGNfdGltZRgEIAEoEkICGAESNgoSd2hlbl91dGNfdGltZXN0",
            "YW1wGAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCKcAQoQU3lu",
            "dGhldGljU2NyYXRjaBISCgphY2NvdW50X2lkGAEgAigREhAKCG9yZGVyX2lk",
            "GAIgAigJEg8KB2hhbmdfaWQYAyACKBESGQoNd2hlbl91dGNfdGltZRgEIAEo",
            "EkICGAESNgoSd2hlbl91dGNfdGltZXN0YW1wGAUgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcCKUAQoIR29NYXJrZXQSEgoKYWNjb3VudF9pZBgB",
            "IAIoERIQCghvcmRlcl9pZBgCIAIoCRIPCgdoYW5nX2lkGAMgASgREhkKDXdo",
            "ZW5fdXRjX3RpbWUYBCABKBJCAhgBEjYKEndoZW5fdXRjX3RpbWVzdGFtcBgF",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXA="));
      // FromGeneratedCode parses the bytes and resolves the imports against the dependency array,
      // which must match the imports recorded in the bytes one-for-one and in order. The
      // GeneratedClrTypeInfo tree is matched by position against the messages in the descriptor.
      // Its two leading nulls mean the file has no top-level enums or extensions. Each entry gives
      // a class, its parser, its property names in field order, and nested enum types. For
      // example, StrategyLimitOrderParameters lists OverfillMode, AlignToStrategyLots and
      // PricingMethod. SecondaryOrdersMarket passes null for its names because it has no fields.
      // Reordering entries or names breaks accessor binding.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Metadata2.Metadata2Reflection.Descriptor, global::StrategyDefinition2.StrategyDefinition2Reflection.Descriptor, global::Quarevia.DecimalReflection.Descriptor, global::Shared1.Shared1Reflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.AlgoStrategyDefinitionRequest), global::Strategy2.AlgoStrategyDefinitionRequest.Parser, new[]{ "AlgoStrategies" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.AlgoStrategyDefinitionReport), global::Strategy2.AlgoStrategyDefinitionReport.Parser, new[]{ "AlgoStrategyDefinitions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyDefinitionRequest), global::Strategy2.StrategyDefinitionRequest.Parser, new[]{ "StrategyDefinition", "AccountId", "ExchangeExtraAttributes", "IsSimulated", "AllowNonTradableStrategy", "SenderLocationId", "SenderOperatorId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyDefinitionReport), global::Strategy2.StrategyDefinitionReport.Parser, new[]{ "ContractMetadata", "ReasonForNonTradability", "OperatorId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyLegFill), global::Strategy2.StrategyLegFill.Parser, new[]{ "LegOrderId", "LegExecutionId", "Qty" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SyntheticHang), global::Strategy2.SyntheticHang.Parser, new[]{ "HangId", "Uint32HungQty", "HungQty", "OrderIds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SyntheticStrategyProperties), global::Strategy2.SyntheticStrategyProperties.Parser, new[]{ "StrategyTradingParameters", "OriginOrderId", "RootOrderId", "OriginNodeNumber", "Released" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyTradingParameters), global::Strategy2.StrategyTradingParameters.Parser, new[]{ "MarketOrderParameters", "LimitOrderParameters", "StopOrderParameters", "AggregationParameters", "LegParameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyOrderLegParameters), global::Strategy2.StrategyOrderLegParameters.Parser, new[]{ "NodePath", "AccountId", "OpenCloseInstruction", "SpeculationType", "ExtendedSide", "LocateId", "Reserved1" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyMarketOrderParameters), global::Strategy2.StrategyMarketOrderParameters.Parser, new[]{ "NodePath", "ReplenishOnPrimaryFill", "Reserved1" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyLimitOrderParameters), global::Strategy2.StrategyLimitOrderParameters.Parser, new[]{ "NodePath", "ReplenishOnPrimaryFill", "OverfillMode", "AlignToStrategyLots", "PricingMethod", "PriceShifting", "LegDescriptions", "IcebergHungLotsLimit", "Reserved1" }, null, new[]{ typeof(global::Strategy2.StrategyLimitOrderParameters.Types.OverfillMode), typeof(global::Strategy2.StrategyLimitOrderParameters.Types.AlignToStrategyLots), typeof(global::Strategy2.StrategyLimitOrderParameters.Types.PricingMethod) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyStopOrderParameters), global::Strategy2.StrategyStopOrderParameters.Parser, new[]{ "NodePath", "StopSide", "ReplenishOnPrimaryFill", "Reserved1" }, null, new[]{ typeof(global::Strategy2.StrategyStopOrderParameters.Types.StopSide) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.StrategyAggregationParameters), global::Strategy2.StrategyAggregationParameters.Parser, new[]{ "NodePath", "OverfillMode", "PriceShifting", "PatternLegs", "Reserved1" }, null, new[]{ typeof(global::Strategy2.StrategyAggregationParameters.Types.AggrOverfillMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.AggregationLegDescription), global::Strategy2.AggregationLegDescription.Parser, new[]{ "NodeNumber", "Uint32WorkingThreshold", "WorkingThreshold", "MarketTakingParameters", "MarketMakingParameters", "Reserved1" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.PriceShifting), global::Strategy2.PriceShifting.Parser, new[]{ "PriceStep", "Uint32FilledQtyDelta", "FilledQtyDelta" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.LimitOrderLegDescription), global::Strategy2.LimitOrderLegDescription.Parser, new[]{ "NodeNumber", "PrimaryOrderLimit", "PrimaryOrderSniper", "SecondaryOrdersLimit", "SecondaryOrdersMarket", "SecondaryOrdersPayup", "SecondaryOrdersTrailing", "ProportionalExecutionRatio", "VolumeMultiplier", "Uint32WorkThreshold", "WorkThreshold", "Reserved1" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.PrimaryOrdersLimit), global::Strategy2.PrimaryOrdersLimit.Parser, new[]{ "Uint32MinQtyIncrement", "MinQtyIncrement", "QueueHoldersMinSize", "QueueHoldersMaxSize", "QueueHoldersDistance", "OrderSizeRestoreThreshold", "Uint32VisibleQty", "VisibleQty", "Uint32MinVisibleQty", "MinVisibleQty", "WorkingOrdersPriceRange", "MinPriceChange", "PrimaryOrdersFifoQueueSize", "ForceUpdatePeriod", "IgnoreObservedMarkets", "MaxDimming", "FarFromMarketMode", "TicksAwayToWork", "DomUsage", "DomMultilevelQty" }, null, new[]{ typeof(global::Strategy2.PrimaryOrdersLimit.Types.FarFromMarketMode), typeof(global::Strategy2.PrimaryOrdersLimit.Types.DOMUsageMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.PrimaryOrdersSniper), global::Strategy2.PrimaryOrdersSniper.Parser, new[]{ "LegDuration" }, null, new[]{ typeof(global::Strategy2.PrimaryOrdersSniper.Types.LegDuration) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SecondaryOrdersLimit), global::Strategy2.SecondaryOrdersLimit.Parser, new[]{ "InitialOffset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SecondaryOrdersMarket), global::Strategy2.SecondaryOrdersMarket.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SecondaryOrdersPayUp), global::Strategy2.SecondaryOrdersPayUp.Parser, new[]{ "Offset", "InitialOffset", "ConditionTimeout", "Uint32ConditionAbsoluteVolume", "ConditionAbsoluteVolume", "ConditionOppositeVolumeRatio", "ConditionBbaVolumeRatio" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SecondaryOrdersTrailing), global::Strategy2.SecondaryOrdersTrailing.Parser, new[]{ "TrailingOffset", "TrailingPeg", "InitialOffset", "MaxTrail", "Uint32ConditionAbsoluteVolume", "ConditionAbsoluteVolume", "ConditionOppositeVolumeRatio", "ConditionBbaVolumeRatio" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.MarketTakingParameters), global::Strategy2.MarketTakingParameters.Parser, new[]{ "AllocationPercent", "WorkingTimeout", "OrderType" }, null, new[]{ typeof(global::Strategy2.MarketTakingParameters.Types.MarketTakingLimitOrderType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.MarketMakingParameters), global::Strategy2.MarketMakingParameters.Parser, new[]{ "AllocationPercent", "Uint32VisibleQty", "Uint32MinVisibleQty", "Uint32NativeVisibleQty", "VisibleQty", "MinVisibleQty", "NativeVisibleQty" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SyntheticLiquidate), global::Strategy2.SyntheticLiquidate.Parser, new[]{ "AccountId", "OrderId", "HangId", "WhenUtcTime", "WhenUtcTimestamp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.SyntheticScratch), global::Strategy2.SyntheticScratch.Parser, new[]{ "AccountId", "OrderId", "HangId", "WhenUtcTime", "WhenUtcTimestamp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Strategy2.GoMarket), global::Strategy2.GoMarket.Parser, new[]{ "AccountId", "OrderId", "HangId", "WhenUtcTime", "WhenUtcTimestamp" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

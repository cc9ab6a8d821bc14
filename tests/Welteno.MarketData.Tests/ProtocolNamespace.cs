// The first commit's test names the protocol messages through `using Welteno.Protocol.Renlarex;`,
// while the generated classes stand in the namespace `Renlarex` (008). This file joins the two names
// for the test, which stays unchanged.
global using Renlarex;

namespace Welteno.Protocol.Renlarex { }

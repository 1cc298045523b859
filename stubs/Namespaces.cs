// Stand-in for two namespaces that src imports and never uses a type of: AssemblyCSharp (the namespace the
// Unity editor gives a project's own scripts) and PS.Sample (a plug-in sample's namespace).
namespace AssemblyCSharp { }
namespace PS.Sample { }

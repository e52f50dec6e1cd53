// The proxies in the global namespace use the types Dna2CSharp declares in these namespaces.
global using Dna2CSharp;
global using Lib;
global using DnaDataAccess;
global using DnaDataAccess.SwigInterface;
global using Ralnedex.Dna2.Embedded;

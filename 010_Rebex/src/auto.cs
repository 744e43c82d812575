global using global::System.Diagnostics.CodeAnalysis;

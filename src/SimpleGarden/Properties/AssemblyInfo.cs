#pragma warning disable 1591

[assembly: global::System.Reflection.AssemblyCompanyAttribute("")]
[assembly: global::System.Reflection.AssemblyConfigurationAttribute("")]
[assembly: global::System.Reflection.AssemblyCopyrightAttribute("Copyright ©  2019")]
[assembly: global::System.Reflection.AssemblyFileVersionAttribute("1.0.0.0")]
[assembly: global::System.Reflection.AssemblyInformationalVersionAttribute("1.0.0")]
[assembly: global::System.Reflection.AssemblyProductAttribute("SimpleGarden")]
[assembly: global::System.Reflection.AssemblyTitleAttribute("SimpleGarden")]
[assembly: global::System.Reflection.AssemblyTrademarkAttribute("")]
[assembly: global::System.Reflection.AssemblyVersionAttribute("1.0.0.0")]
[assembly: global::System.Runtime.Versioning.TargetFrameworkAttribute(".NETFramework,Version=v4.5.2", FrameworkDisplayName=".NET Framework 4.5.2")]


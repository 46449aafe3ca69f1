using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、
// これらの属性値を変更してください。
[assembly: AssemblyTitle("域内合焦ツール")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Corporation")]
[assembly: AssemblyProduct("域内合焦ツール")]

[assembly: AssemblyCopyright("Copyright (C) Example Corporation 2018-2019")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("4.21.10.0")]

// ComVisible を false に設定すると、その型はこのアセンブリ内で COM コンポーネントから 
//表示されません。このアセンブリの型にアクセスする必要がある場合には、
//その型に対して ComVisible 属性を true に設定してください。
[assembly: ComVisible(false)]

// このプロジェクトが COM に対して公開される場合、次の GUID が typelib、または
// Windows のツールで使用される ID です。
[assembly: Guid("7dc5b55e-00b2-4db3-9a3d-ecdb02a90e7d")]
[assembly: NeutralResourcesLanguageAttribute("ja-JP")]

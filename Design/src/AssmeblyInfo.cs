using System.Reflection;
using System.Runtime.CompilerServices;

//
// 有关程序集的一般信息由以下
// 控制。更改这些特性值可修改
// 与程序集关联的信息。
//
[assembly: AssemblyTitle("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

//
// 版本信息由下面四个值组成:
//
//      主版本
//      次版本
//      内部编译号
//      修订号
//
[assembly: AssemblyVersion("1.0.*")]

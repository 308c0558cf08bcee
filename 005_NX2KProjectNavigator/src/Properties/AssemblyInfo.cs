using System.Reflection;

// バージョン: コードの変更記号が最後に示す版 (*1.3.5.1)
[assembly: AssemblyVersion("1.3.5.1")]
[assembly: AssemblyFileVersion("1.3.5.1")]

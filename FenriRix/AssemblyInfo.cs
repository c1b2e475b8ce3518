using System.Reflection;

//
// アセンブリに関する全般的な情報は以下の属性セットを通して制御されます。
// アセンブリに関連付けられている情報を変更するには、
// これらの属性値を変更してください。
//
[assembly: AssemblyTitle("FenriRix")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Pelvitia")]
[assembly: AssemblyProduct("VsREコミュニティ・ライブラリ")]
[assembly: AssemblyCopyright("Copyright @Braneria Mivivik 2011")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

//
// アセンブリのバージョン情報は以下の 4 つの値で構成されています:
//
//      メジャー バージョン
//      マイナー バージョン 
//      ビルド番号
//      リビジョン
//
[assembly: AssemblyVersion("1.1.0.0")]

//
// アセンブリに署名するには、使用するキーを指定しなければなりません。
// アセンブリの署名方法の詳細については、Microsoft .NET Framework に
// ついてのドキュメントを参照してください。
//
// 以下の属性を使用して、署名に使用するキーを制御します。
//
// 注意:
//   (*) キーを指定しない場合、アセンブリに署名が行われません。
//   (*) KeyName では、マシン上の CryptoAPI キー コンテナーを参照します。
//   (*) KeyFile では、キー ファイルを参照します。
//   (*) KeyName と KeyFile を両方とも指定した場合、次の処理が
//       行われます。
//         (1) KeyName がマシン上に存在する場合、KeyName によって指定された
//             キー コンテナーにキーが格納されます。
//         (2) KeyName がマシン上に存在しない場合、KeyFile によって指定された
//             キー ファイル内のキーが KeyName によって指定された
//             キー コンテナーにインストールされ使用されます。
//   (*) アセンブリをオン マシンの永続キーではなく、時期尚早のキーを使用して
//       署名するには、コンパイラのオプション /delaysign を使用します。
//       デフォルトでは、DelaySign = false として宣言された
//       KeyFile/KeyName がある場合、アセンブリは永続キーで署名され
//       /delaysign オプションは効力を持ちません。しかし、DelaySign = true の場合、
//       時期尚早のキーで署名されたアセンブリから作成された実行形式は
//       実行できません。(これは、オン マシンの永続キーで完全に署名するまで、
//       JIT 最適化が無効になることを意味します。)
//
[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("SydeRia.snk")]
[assembly: AssemblyKeyName("")]

namespace SyneTro {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するメソッドが用意されたクラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StringLib {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringLib() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyneTro.StringLib", typeof(StringLib).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   {0} (ファイル名) は変更されています。
        ///最新の状態に再読み込みしますか？
        ///
        ///[No]:旧バージョンのまま編集を継続,
        ///[Cancel]:保存せず続行 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Ask_File_Changed_Relod {
            get {
                return ResourceManager.GetString("Ask_File_Changed_Relod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} (ファイル名) は変更または削除されています。
        ///最新の状態に再読み込みしますか？
        ///
        ///[OK] 最新
        ///[No]:旧バージョンのまま編集を継続,
        ///[Cancel]:保存せず続行 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Ask_File_Deleted_Relod {
            get {
                return ResourceManager.GetString("Ask_File_Deleted_Relod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル変更確認  に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Ask_File_Reload {
            get {
                return ResourceManager.GetString("Ask_File_Reload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} (ファイル名) は変更されています。保存しますか？ に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Ask_Save {
            get {
                return ResourceManager.GetString("Ask_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動ファイル保存  に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoSaveOpenFiles {
            get {
                return ResourceManager.GetString("AutoSaveOpenFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   まず接続してください。 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ConnectFirst {
            get {
                return ResourceManager.GetString("ConnectFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルサイズ:{0} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Editor_File_Size {
            get {
                return ResourceManager.GetString("Editor_File_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行:{0} 列:{1} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Editor_Row_Column_Index {
            get {
                return ResourceManager.GetString("Editor_Row_Column_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲:{0} バイト,{1}-{2} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Editor_Select_Byte {
            get {
                return ResourceManager.GetString("Editor_Select_Byte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規作成のファイルは再読み込みできません。 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Error_Can_Not_Reload_New_File {
            get {
                return ResourceManager.GetString("Error_Can_Not_Reload_New_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが見つかりません:{0} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Error_File_Not_Found {
            get {
                return ResourceManager.GetString("Error_File_Not_Found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メモリ不足です。ファイルサイズを縮小してください。 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Error_Not_Enough_Memory {
            get {
                return ResourceManager.GetString("Error_Not_Enough_Memory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   見つかりませんでした。 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Error_Not_Found_String {
            get {
                return ResourceManager.GetString("Error_Not_Found_String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書の終わりに達しました、先頭から再び検索してよろしいでしょうか？ に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Find_End_Of_Point {
            get {
                return ResourceManager.GetString("Find_End_Of_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索結果:{0} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Find_result {
            get {
                return ResourceManager.GetString("Find_result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一時停止 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Macro_Pause {
            get {
                return ResourceManager.GetString("Macro_Pause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Macro_Record {
            get {
                return ResourceManager.GetString("Macro_Record", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再開 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Macro_Resume {
            get {
                return ResourceManager.GetString("Macro_Resume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   停止 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Macro_Stop {
            get {
                return ResourceManager.GetString("Macro_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無題 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string New_File_Title {
            get {
                return ResourceManager.GetString("New_File_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   挿入 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string OverwriteModeINS {
            get {
                return ResourceManager.GetString("OverwriteModeINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///    上書 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string OverwriteModeOVR {
            get {
                return ResourceManager.GetString("OverwriteModeOVR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   管理者権限で実行して下さい。 に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string PleaseRunAdministrator {
            get {
                return ResourceManager.GetString("PleaseRunAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   置換完了:{0} に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Replace_Result {
            get {
                return ResourceManager.GetString("Replace_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力してください に似ている型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Req_input {
            get {
                return ResourceManager.GetString("Req_input", resourceCulture);
            }
        }
    }
}

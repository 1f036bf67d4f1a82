using ActiproSoftware.SyntaxEditor;

namespace SyneTro
{
    public class I4EditFindReplaceOptions : FindReplaceOptions
    {
        /// <summary>
        /// Per instance, unlike the static flags below, which are shared by every instance in the
        /// process.
        /// </summary>
        public bool PreserveCase { get; set; }
        public I4EditFindReplaceOptions()
            : base()
        {
        }
        // 일괄치환중 조건확인 사용여부
        public static bool isReplaceing = false;
        // AUTO 치환 기능 사용여부
        public static bool isAutoReplaceing = false;

        // 모든 파일 검색 옵션 적용
        public static bool ApplyFindOptionAllFiles = true;

    }
}

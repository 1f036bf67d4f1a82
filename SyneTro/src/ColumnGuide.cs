/*
 * Holds editor settings and a set of static helpers. ColumnGuide describes one guide line by
 * value, kind, colour and dash style. EditOptions carries a ColumnGuideCollection along with font,
 * margin, whitespace and highlighting defaults, and both classes are marked Serializable. Util
 * wraps user32 and kernel32 calls for window messages and the clipboard. It also supplies date and
 * time formatting, path splitting, image byte conversion, Korean and Hanja number spelling, and
 * byte-length string splitting. Its helpers share two static fields: a ks_c_5601-1987 Encoding
 * used for byte splitting and a ko-KR CultureInfo used for exact date parsing.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using System.Runtime.InteropServices;

using SyneTro;

namespace SyneTro
{
    /// <summary>
    /// One guide-line setting. The constructor only copies its four arguments into settable
    /// properties, so each can be changed afterwards.
    /// </summary>
    [Serializable]
    public class ColumnGuide
    {

        public ColumnGuide(ColumnGuideValueType valueType, Int32 value, Color color, DashStyle dashStyle)
        {
            Color = color;
            DashStyle = dashStyle;
            Value = value;
            ValueType = valueType;
        }

        public override string ToString()
        {
            // Value is right-aligned in ten characters with the current culture's group
            // separators. ValueType and DashStyle are each left-aligned in ten, with DashStyle in
            // brackets. For example, 1234 starts the text with "     1,234-".
            return string.Format("{0,10:N0}-{1,-10}[{2,-10}]", Value, ValueType, DashStyle);
        }

        public Color Color { get; set; }
        public DashStyle DashStyle { get; set; }
        public Int32 Value { get; set; }
        public ColumnGuideValueType ValueType { get; set; }

    }
    /// <summary>
    /// Editor settings whose defaults are set by field initializers. Only instance members travel
    /// with an instance when it is serialized, so the static LastOpenFolder is shared by the whole
    /// process and is not stored with it.
    /// </summary>
    [Serializable]
    public class EditOptions
    {
        public static string LastOpenFolder { get; set; }

        public String FtpTempFolder { get; set; }
        public ScrollBarType ScrollBarType;
        /// <summary>
        /// 기본 폰트.
        /// </summary>
        public Font NormalModeFont = new Font("Arial", 10);
        /// <summary>
        /// 컬럼 모드 폰트
        /// </summary>
        public Font ColumnModeFont = new Font("Courier New", 10);

        /// <summary>
        /// When marking is on, lines with unsaved changes are coloured Pink and saved ones Green.
        /// </summary>
        public bool LineModificationMarkingEnabled = true;
        public Color LineModificationMarkingUnsavedColor = Color.Pink;
        public Color LineModificationMarkingSavedColor = Color.Green;
        /// <summary>
        /// 문서가 끝에서 가상공간 인정 여부. <br></br>
        /// 줄단위 마지막 줄에서 확장해서 사용할 수 있다
        /// </summary>
        public bool VirtualSpaceAtDocumentEndEnabled = false;
        /// <summary>
        /// 줄 마지막에 가상공간 사용 여동
        /// </summary>
        public bool VirtualSpaceAtLineEndEnabled = true;

        /// <summary>
        /// 에디터 현재 줄 표시
        /// </summary>
        public bool CurrentLineHighlightingVisible = true;
        public Color CurrentLineHighlightBackColor = Color.WhiteSmoke;
        public Color CurrentLineHighlightBorderColor = Color.Gold;
        public bool CurrentLineHighlightExtendsToMargins = true;
        public bool CutCopyBlankLineWhenNoSelection = true;
        /// <summary>
        /// Word 단위 다음줄로 줄 바꿈
        /// </summary>
        public WordWrapType WordWrap = WordWrapType.None;
        /// <summary>
        /// 탭 스페이스 숫자.
        /// </summary>
        public int TabSize = 4;
        /// <summary>
        /// Tab을 Space로 자동 변경 처리.
        /// 2012-08-18
        /// </summary>
        public bool AutoConvertTabsToSpaces = false; //자동으로 모두 공백으로 처리
        /// <summary>
        /// Colomn 표시선
        /// </summary>
        public ColumnGuideCollection ColumnGuides = new ColumnGuideCollection();
        /// <summary>
        /// A switch separate from the ColumnGuides list, so guides can stay defined while hidden.
        /// </summary>
        public bool ShowColumnGuide = true;
        /// <summary>
        /// 커서 위치 중괄호를 강조할지 여부.
        /// </summary>
        public bool BracketHighlightingVisible = true;
        /// <summary>
        /// 스크롤바 HINT 표시 여부.
        /// </summary>
        /// <remarks>
        /// 스크롤바에서 스크롤 바 이동할때 문서의 현재 정보를 같이 표시할지 여부.
        /// </remarks>
        public bool VerticalScrollBarHintEnabled = true;
        /// <summary>
        /// 라인숫자 표시 여부.
        /// </summary>
        /// <remarks>
        /// 문서 왼쪽 여백에 라인숫자를 표시할지 여부
        /// </remarks>
        public bool LineNumberMarginVisible = true;
        /// <summary>
        /// 라인숫자 여백 폭.
        /// </summary>
        /// <remarks>
        /// 라인숫자 표시할때 폭의 크기를 지정.
        /// 우리가 봤을때 표시 숫자의 간격을 조정하거나 미관상 필요할수 있다.
        /// </remarks>
        public int LineNumberMarginWidth = 20;
        /// <summary>
        /// 선택 여백의 넓이.
        /// </summary>
        /// <remarks>
        /// 선택했는데 라인숫자를 표시할때 폭의 크기를 지정.
        /// </remarks>
        public int SelectionMarginWidth = 2; //선택여백
        /// <summary>
        /// 인디케이터 여백 폭.
        /// </summary>
        /// <remarks>
        /// 틀린 단어 표시 넓이
        /// </remarks>
        public int IndicatorMarginWidth = 10;
        /// <summary>
        /// 탭위치 표시.
        /// </summary>
        public bool WhitespaceTabsVisible = false;
        /// <summary>
        /// 빈칸 표시 여부.
        /// </summary>
        public bool WhitespaceSpacesVisible = false;
        /// <summary>
        /// 줄단위 마지막 표시.
        /// </summary>
        /// <remarks>
        /// 라인 마지막 공백을 표시할것인가?
        /// </remarks>
        public bool WhitespaceLineEndsVisible = false;
        /// <summary>
        /// 들여쓰기 가이드  visible
        /// </summary>
        public bool IndentationGuidesVisible = true;
        /// <summary>
        /// 들여쓰기 종류
        /// </summary>
        public IndentType IndentType = IndentType.Smart;
        /// <summary>
        /// 들여쓰기 가이드 색상
        /// </summary>
        public Color IndentationGuideColor = Color.Goldenrod;

        public String TotalCommanderExecPath = String.Empty;

    }

    /// <summary>
    /// 여러가지 유틸을 모아놓는 곳.
    /// </summary>
    public class Util
    {
        
        #region SendMessage
        /// <summary>
        /// Two SendMessage overloads. One passes a MessageStruct by reference as lParam and returns
        /// IntPtr; the other passes raw handles and returns int.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, ref MessageStruct lParam);
        
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);


        #endregion

        #region CLIPBOARD
        /// <summary>
        /// A window added to the clipboard viewer chain with SetClipboardViewer is taken out with
        /// ChangeClipboardChain, which gets the next-window handle that the first call returned.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWnd);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern Boolean ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// SetLastError is set on these imports, so after a failing return
        /// Marshal.GetLastWin32Error gives the Win32 error code.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint RegisterClipboardFormat(string lpszFormat);

        [DllImport("user32.dll")]
        public static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool CloseClipboard();

        /// <summary>
        /// In Win32, OpenClipboard has to succeed before SetClipboardData is called, and it is
        /// paired with CloseClipboard.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("Kernel32")]
        public extern static bool CloseHandle(IntPtr handle);
        #endregion

        /// <summary>
        /// SplitString uses this encoding to turn text into bytes and back. GetEncoding throws when
        /// the code page is not available, and because this is a static initializer, that failure
        /// surfaces when Util is first used.
        /// </summary>
        public static System.Text.Encoding KSC5601 = System.Text.Encoding.GetEncoding("ks_c_5601-1987");
        /// <summary>
        /// Every ParseExact call here gets this culture, so parsing does not follow the machine's
        /// culture.
        /// </summary>
        static System.Globalization.CultureInfo KoCultureInfo = new System.Globalization.CultureInfo("ko-KR");

        #region Time

        /// <summary>
        /// DateTime를 yyyyMMddHHmmss format의 string으로 변환.
        /// </summary>
        /// <param name="dtm"></param>
        /// <returns></returns>
        public static string ConvertDate2String(DateTime dtm)
        {
            // Fixed 14-digit form whose last six digits are the time, for example 140509 for
            // 2:05:09 PM. ConvertString2DateTime(string) reads this form back.
            return dtm.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// DateTime을 format의 string으로 변환
        /// </summary>
        /// <param name="dtm"></param>
        /// <param name="format"> </param>
        /// <returns></returns>
        public static string ConvertDate2String(DateTime dtm, string format)
        {
            return dtm.ToString(format);
        }

        /// <summary>
        /// Chooses the input pattern from the length. Null or under 12 characters gives an empty
        /// string, 12 or 13 use yyyyMMddHHmm, and 14 or more use yyyyMMddHHmmss.
        /// </summary>
        public static string ConvertDateStringFormat(string dtm, string out_format)
        {
            if (dtm == null || dtm.Length < 12)
                return string.Empty;
            if (dtm.Length < 14)
                return ConvertDateStringFormat(dtm, "yyyyMMddHHmm", out_format);
            else
                return ConvertDateStringFormat(dtm, "yyyyMMddHHmmss", out_format);
        }

        /// <summary>
        /// input_format의 string으로 DateTime을 out_format의 string으로 변환
        /// </summary>
        /// <param name="dtm"></param>
        /// <param name="input_format"></param>
        /// <param name="out_format"></param>
        /// <returns></returns>
        public static string ConvertDateStringFormat(string dtm, string input_format, string out_format)
        {
            // Strings shorter than the pattern return empty. Anything else goes to ParseExact,
            // which must match the whole string to input_format and throws FormatException when it
            // does not.
            if (dtm == null || dtm.Length < input_format.Length)
                return string.Empty;
            return DateTime.ParseExact(dtm, input_format, KoCultureInfo, System.Globalization.DateTimeStyles.None).ToString(out_format);
        }

        /// <summary>
        /// yyyyMMddHHmmss 형식의 string을 DateTime으로 변환
        /// </summary>
        /// <param name="dtm"></param>
        /// <returns></returns>
        public static DateTime ConvertString2DateTime(string dtm)
        {
            // Same 14-digit pattern that ConvertDate2String(DateTime) writes.
            return ConvertString2DateTime(dtm, "yyyyMMddHHmmss");
        }

        /// <summary>
        /// input_format 형식의 string을 DateTime으로 변환
        /// </summary>
        /// <param name="dtm"></param>
        /// <param name="input_format"></param>
        /// <returns></returns>
        public static DateTime ConvertString2DateTime(string dtm, string input_format)
        {
            // ParseExact throws on null input or on any string that does not match the pattern; it
            // never returns a default value.
            return DateTime.ParseExact(dtm, input_format, KoCultureInfo, System.Globalization.DateTimeStyles.None);
        }

        /// <summary>
        /// 초를 string으로 변환.
        /// </summary>
        /// <param name="tm"></param>
        /// <returns></returns>
        /// <remarks>
        /// 초단위로 호출해 주면 0일0시0초 단위로 문자열로 반환해 준다
        /// </remarks>
        public static string ConvertSec2String(decimal tm)
        {
            string str_tm = "";
            // There are three branches. 60 seconds or more goes through TimeSpan, exactly zero
            // gives "0초", and everything else, negatives included, prints the seconds directly.
            if (tm >= 60)
            {
                // One second is 10,000,000 TimeSpan ticks (1000 × 10000), so 3661 becomes
                // 36,610,000,000 ticks. That prints as "1시 1분 1초 " with a trailing space. Zero
                // parts are skipped, so 3600 gives "1시 ".
                tm = tm * 1000 * 10000; //초단위 계산을 위해.

                TimeSpan ts = new TimeSpan(Convert.ToInt64(tm)); ;
                if (ts.Days > 0)
                    str_tm = string.Format("{0:N0}일 ", ts.Days);
                if (ts.Hours > 0)
                    str_tm += string.Format("{0:N0}시 ", ts.Hours);
                if (ts.Minutes > 0)
                    str_tm += string.Format("{0:N0}분 ", ts.Minutes);
                if (ts.Seconds > 0)
                    str_tm += string.Format("{0:N0}초 ", ts.Seconds);
            }
            else if (tm == 0)
            {
                str_tm = "0초";
            }
            else
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even, so a
                // positive difference means rounding went down. 12.4 gives cnt 12 and prints
                // "12.400초 ". 12.6 gives cnt 13 and a negative difference, so it prints with N0 as
                // "13초 ".
                int cnt = Convert.ToInt32(tm);
                if (tm - cnt > 0)
                {
                    str_tm = string.Format("{0:N3}초 ", tm);
                }
                else
                {
                    str_tm = string.Format("{0:N0}초 ", tm);
                }

            }
            return str_tm;
        }


        /// <summary>
        /// ms를 문자열로 변환
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static string ConvertMSec2String(TimeSpan ts)
        {
            // Days, hours and minutes appear only when above zero, but seconds and milliseconds
            // are always written. Hours, minutes and seconds are right-aligned to two characters
            // and milliseconds padded to three digits, so 1:02:03.045 gives " 1시간 2분 3.045초".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (ts.Days > 0)
            {
                sb.AppendFormat("{0:N0}일", ts.Days);
            }
            if (ts.Hours > 0)
            {
                sb.AppendFormat("{0,2:N0}시간", ts.Hours);
            }
            if (ts.Minutes > 0)
            {
                sb.AppendFormat("{0,2:N0}분", ts.Minutes);
            }
            sb.AppendFormat("{0,2:N0}.{1,03:000}초", ts.Seconds, ts.Milliseconds);
            return sb.ToString();
        }
        /// <summary>
        /// 초단위의 숫자를 계산하여 시간 분 초로 변환
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string Sec2Date(object p)
        {
            return Sec2Date(p, string.Empty);
        }

        /// <summary>
        /// 초단위의 숫자를 계산하여 시간 분 초로 변환
        /// </summary>
        /// <param name="p"></param>
        /// <param name="zero_string"></param>
        /// <returns></returns>
        public static string Sec2Date(object p, string zero_string)
        {
            // DBNull gives an empty string. Convert.ToInt64 turns null into 0, so null returns
            // zero_string, and a value that cannot be converted throws.
            if (p == DBNull.Value) return "";

            long ssec = Convert.ToInt64(p);
            if (ssec == 0) return zero_string;

            long hour = 0;
            long min = 0;
            long sec = 0;

            System.Text.StringBuilder str_out = new System.Text.StringBuilder();

            // Hours are split off only once minutes reach 60. 3725 seconds gives 62 minutes, which
            // becomes 1 hour and 2 minutes, plus 5 seconds, written "1시간2분5초" with no spaces. Zero
            // parts are left out.
            min = ssec / 60;
            if (min >= 60)
            {
                hour = min / 60;
                min = min % 60;
            }
            sec = ssec % 60;

            if (hour > 0)
            {
                str_out.AppendFormat("{0}시간", hour);
            }
            if (min > 0)
            {
                str_out.AppendFormat("{0}분", min);
            }
            if (sec > 0)
            {
                str_out.AppendFormat("{0}초", sec);
            }

            return str_out.ToString();
        }

        #endregion

        #region CheckFrToTime

        /// <summary>
        /// 시작일자 종료일자 + 시작시간 종료시간  체크
        /// </summary>
        /// <param name="de_frdt"></param>
        /// <param name="te_frtm"></param>
        /// <param name="de_todt"></param>
        /// <param name="te_totm"></param>
        /// <param name="err_message"></param>
        /// <returns></returns>
        public static bool CheckFrToTime(DevExpress.XtraEditors.DateEdit de_frdt, DevExpress.XtraEditors.TimeEdit te_frtm, DevExpress.XtraEditors.DateEdit de_todt, DevExpress.XtraEditors.TimeEdit te_totm, ref string err_message)
        {

            // The full date-time values are compared first. The field-by-field time check below
            // runs only when both dates fall on the same day, so a later end date passes whatever
            // the times are.
            if (!CheckFrToTime(de_frdt.DateTime, de_todt.DateTime, ref err_message)) return false;

            // Compares hour, then minute, then second of the TimeEdit values. Equal start and end
            // fails as well: 10:30:00 to 10:30:00 is rejected at the seconds step.
            if (de_frdt.DateTime.Date == de_todt.DateTime.Date)
            {
                if (te_frtm.Time.Hour > te_totm.Time.Hour)
                {
                    err_message = "시작시간이 종료시간보다 크거나 같습니다.";
                    return false;
                }
                else if (te_frtm.Time.Hour == te_totm.Time.Hour)
                {
                    if (te_frtm.Time.Minute > te_totm.Time.Minute)
                    {
                        err_message = "시작시간이 종료시간보다 크거나 같습니다.";
                        return false;
                    }
                    else if (te_frtm.Time.Minute == te_totm.Time.Minute)
                    {
                        if (te_frtm.Time.Second >= te_totm.Time.Second)
                        {
                            err_message = "시작시간이 종료시간보다 크거나 같습니다.";
                            return false;
                        }
                    }
                }
            }
            // err_message is written only on failure, so on true it keeps whatever the caller
            // passed in.
            return true;
        }

        /// <summary>
        /// 시작일자 종료일자 체크
        /// </summary>
        /// <param name="sdt"></param>
        /// <param name="edt"></param>
        /// <param name="err_message"></param>
        /// <returns></returns>
        public static bool CheckFrToTime(DateTime sdt, DateTime edt, ref string err_message)
        {
            // Equal values pass; only a strictly later start fails.
            if (sdt > edt)
            {
                err_message = "시작일이 종료일보다 큽니다.";
                return false;
            }
            return true;
        }
        #endregion

        #region Image Util
        /// <summary>
        /// Image 를 Byte Array 로 변경.
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public static byte[] ConvertImageToByteArray(Image imageIn)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // Always encodes as PNG, whatever format the source image had.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        ///  Byte Array 를 Image 로  변경.
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public static Image ConvertByteArrayToImage(byte[] byteArrayIn)
        {
            // Null input gives a null image rather than an exception.
            if (byteArrayIn == null) return null;

            // 메모리에 Image Stream Load
            // The stream stays open: GDI+ reads it again for as long as the image lives.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
            {
                Image img = Image.FromStream(ms);
                return img;
            }
        }
        #endregion

        #region File
        /// <summary>
        /// 경로와 화일명 구하기
        /// </summary>
        /// <param name="fpath"></param>
        /// <returns></returns>
        public static void GetFileInfo(string fpath, out string path, out string file)
        {
            int p = fpath.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
            if (p != -1)
            {
                // fpath.Length - (fpath.Length - p) equals p, so path stops before the last
                // separator: "C:\a\b.txt" gives "C:\a" and "b.txt". A trailing separator gives an
                // empty file. With no separator, both outputs get the whole string.
                path = fpath.Substring(0, fpath.Length - (fpath.Length - p));
                file = fpath.Substring(p + 1);
            }
            else
            {
                path = fpath;
                file = fpath;
            }
        }

        public static void GetServerFileInfo(string fpath, out string path, out string file)
        {

            // Same split as GetFileInfo, but on '/' only. "/home/u/a.txt" gives "/home/u" and
            // "a.txt", and a path whose only slash is the first character gives an empty path.
            int p = fpath.LastIndexOf('/');
            if (p != -1)
            {
                path = fpath.Substring(0, fpath.Length - (fpath.Length - p));
                file = fpath.Substring(p + 1);
            }
            else
            {
                path = fpath;
                file = fpath;
            }
        }

        public static string GetFileExtension(string file)
        {
            // Takes the text after the last dot, so "archive.tar.gz" gives "gz" and a name with no
            // dot gives an empty string. A dot in a folder name also counts: "C:\a.b\file" gives
            // "b\file".
            int p = file.LastIndexOf('.');
            string ext = string.Empty;
            if (p != -1)
            {
                ext = file.Substring(p + 1);
            }
            return ext;
        }
        #endregion

        #region COLOR IMAGE
        /// <summary>
        /// The Bitmap is created outside the try, so invalid sizes still throw. Failures while
        /// drawing are ignored and the bitmap comes back unfilled. The returned image belongs to
        /// the caller.
        /// </summary>
        public static Image GetColorImage(int width, int height, Color color)
        {
            Rectangle rt = new Rectangle(0, 0, width, height);
            Image color_image = new Bitmap(width, height);
            try
            {

                Graphics g = Graphics.FromImage(color_image);
                using (SolidBrush b = new SolidBrush(color))
                {
                    g.FillRectangle(b, rt);
                }
                g.Dispose();

            }
            catch
            {

            }
            return color_image;
        }
        #endregion

        #region Han

        /// <summary>
        /// 숫자를 한글로 변환하여 문자열을 반환 함.
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static string GetHangulFromNum(Int64 Number)
        {
            // 숫자를 한글로 변환하여 문자열을 반환 함. 

            if (Number == 0)
            {
                // Zero has its own word, and negative numbers return an empty string.
                return "영";
            }
            else
            {
                if (Number < 0)
                {
                    return "";
                }
                else
                {
                    // Right-aligns the digits in 16 characters so they split into four 4-character
                    // groups from the right. Digits become Hangul numerals, and both zeros and
                    // padding become spaces, which AddUnit treats as empty places.
                    string tmp_hastr = Number.ToString().PadLeft(16, ' ');
                    System.Text.StringBuilder tmpstr = new System.Text.StringBuilder();
                    for (int i = 0; i < tmp_hastr.Length; i++)
                    {
                        switch (tmp_hastr[i])
                        {
                            case '0':
                                tmpstr.Append(" ");
                                break;
                            case '1':
                                tmpstr.Append("일");
                                break;
                            case '2':
                                tmpstr.Append("이");
                                break;
                            case '3':
                                tmpstr.Append("삼");
                                break;
                            case '4':
                                tmpstr.Append("사");
                                break;
                            case '5':
                                tmpstr.Append("오");
                                break;
                            case '6':
                                tmpstr.Append("육");
                                break;
                            case '7':
                                tmpstr.Append("칠");
                                break;
                            case '8':
                                tmpstr.Append("팔");
                                break;
                            case '9':
                                tmpstr.Append("구");
                                break;
                            default:
                                tmpstr.Append(" ");
                                break;
                        }
                    }
                    string he_cho = "";
                    string he_jung = "";
                    string he_jong = "";
                    string he_group = "";
                    // Groups are read from the right end. The last four digits take no suffix, the
                    // next four take 만, then 억, then 조, and an all-zero group is dropped. For
                    // 12345, the group "2345" becomes 이천삼백사십오 and "   1" becomes 일만, giving
                    // 일만이천삼백사십오; 10 gives 일십.
                    he_cho = AddUnit(tmpstr.ToString(tmpstr.Length - 16, 4));
                    he_jung = AddUnit(tmpstr.ToString(tmpstr.Length - 12, 4));
                    he_jong = AddUnit(tmpstr.ToString(tmpstr.Length - 8, 4));
                    he_group = AddUnit(tmpstr.ToString(tmpstr.Length - 4, 4));
                    if (he_jong != "")
                    {
                        he_jong = he_jong + "만";
                    }

                    if (he_jung != "")
                    {
                        he_jung = he_jung + "억";
                    }

                    if (he_cho != "")
                    {
                        he_cho = he_cho + "조";
                    }
                    return he_cho + he_jung + he_jong + he_group;
                }
            }
        }

        /// <summary>
        /// 숫자를 한자로 변환
        /// </summary>
        /// <param name="Number">변환할 숫자</param>
        /// <returns> 숫자를 한자로 변환한 문자열</returns>
        public static string GetHanjaFromNum(Int64 Number)
        {
            // Rewrites the Hangul result one character at a time. Characters missing from the
            // switch, such as 영, are dropped, so 0 yields an empty string.
            string rtnstr = GetHangulFromNum(Number);
            System.Text.StringBuilder rtnstr_hanja = new System.Text.StringBuilder();
            for (int i = 0; i < rtnstr.Length; i++)
            {
                switch (rtnstr[i])
                {
                    case '일':
                        rtnstr_hanja.Append('壹');
                        break;
                    case '이':
                        rtnstr_hanja.Append('貳');
                        break;
                    case '삼':
                        rtnstr_hanja.Append('參');
                        break;
                    case '사':
                        rtnstr_hanja.Append('四');
                        break;
                    case '오':
                        rtnstr_hanja.Append('五');
                        break;
                    case '육':
                        rtnstr_hanja.Append('六');
                        break;
                    case '칠':
                        rtnstr_hanja.Append('七');
                        break;
                    case '팔':
                        rtnstr_hanja.Append('八');
                        break;
                    case '구':
                        rtnstr_hanja.Append('九');
                        break;
                    case '십':
                        rtnstr_hanja.Append('拾');
                        break;
                    case '백':
                        rtnstr_hanja.Append('百');
                        break;
                    case '천':
                        rtnstr_hanja.Append('千');
                        break;
                    case '만':
                        rtnstr_hanja.Append('萬');
                        break;
                    case '억':
                        rtnstr_hanja.Append('億');
                        break;
                    case '조':
                        rtnstr_hanja.Append('兆');
                        break;
                }
            }
            return rtnstr_hanja.ToString();
        }

        /// <summary>
        /// 10세트에 한글 십, 백 천을 붙임
        /// </summary>
        /// <param name="Unit"></param>
        /// <returns></returns>
        static string AddUnit(string Unit)
        {
            // 10세트에  십, 백 천을 붙임
            string he_io = "";
            string he_sip = "";
            string he_bek = "";
            string he_chun = "";

            // Expects at least four characters, ordered thousands to ones, and a space adds
            // nothing for that place. For 2050 the group "이 오 " becomes 이천 plus 오십, giving 이천오십.
            if (Unit[0] != ' ')
            {
                he_chun = Unit[0] + "천";
            }

            if (Unit[1] != ' ')
            {
                he_bek = Unit[1] + "백";
            }

            if (Unit[2] != ' ')
            {
                he_sip = Unit[2] + "십";
            }

            if (Unit[3] != ' ')
            {
                he_io = Unit[3].ToString();
            }
            return he_chun + he_bek + he_sip + he_io;

        }

        /// <summary>
        /// 입력된 글자가 2바이트 글자인지 검사하여 2바이트 글자이면 true 1바이트의 글자면 false를 반환함.
        /// </summary>
        /// <param name="inchar"></param>
        /// <returns></returns>
        public static bool Is2ByteChar(char inchar)
        {
            // Compares only the character code: codes 176 through 200 and code 164 return true,
            // and everything else returns false. SplitString passes single bytes cast to char
            // here.
            int chr_code = inchar;
            // 아스키코드의 2바이트 체크
            if (chr_code >= 176 && chr_code <= 200)
            {
                return true;
            }
            else
            {
                // 일본어 체크
                if (chr_code == 164)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// SPLIT STRING
        /// </summary>
        /// <param name="instr"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList SplitString(string instr, int len)
        {
            // Null, empty text or a len of zero or less return null rather than an empty list.
            if (instr == null || instr == string.Empty || len <= 0) return null;
            // Splits the KSC5601 bytes, so len counts bytes, not characters.
            byte[] cstr = Util.KSC5601.GetBytes(instr); //동일한 바이트로.
            System.Collections.ArrayList str_list = new System.Collections.ArrayList();

            int f_idx = 0;
            int tmp_start = 0;
            int tmp_len = 0;
            int i = 0;
            do
            {
                // f_idx counts the bytes pushed back into later chunks, so each start moves back
                // by that many.
                tmp_start = i * len - f_idx;
                tmp_len = len;

                if ((tmp_start + len) > cstr.Length)
                    tmp_len = cstr.Length - tmp_start;

                // Only full-length chunks are checked. If a chunk's last byte passes Is2ByteChar,
                // the chunk drops it and f_idx grows, so the next chunk starts at that byte. With
                // len 3, if byte 5 qualifies, the second chunk is bytes 3–4 and the third starts
                // at 2*3−1 = 5.
                if (len == tmp_len)
                {
                    char chk_chr = Convert.ToChar(cstr[tmp_start + tmp_len - 1]);
                    if (Util.Is2ByteChar(chk_chr))
                    {
                        tmp_len--;
                        f_idx++;
                    }
                }

                str_list.Add(Util.KSC5601.GetString(cstr, tmp_start, tmp_len));
                i++;
            } while (tmp_start + tmp_len < cstr.Length);

            return str_list;
        }

        #region Is
        public static bool IsLowerAlpabetChar(char cmpchr)
        {
            return (cmpchr >= 'a' && cmpchr <= 'z');
        }

        public static bool IsUpperAlpabetChar(char cmpchr)
        {
            return (cmpchr >= 'A' && cmpchr <= 'Z');
        }

        public static bool IsNumberAlpabet(char cmpchr)
        {
            return (cmpchr >= '0' && cmpchr <= '9');
        }

        /// <summary>
        /// 숫자인지 체크
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public static bool IsNumeric(object Expression)
        {
            // Null and DateTime are never numeric. The listed primitive types, Boolean included,
            // count as numeric without parsing.
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            // Any other value counts if Double.Parse accepts its string form under the current
            // culture, so a string with thousands separators can pass. Parse failures are caught
            // and give false.
            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// 숫자인지 체크
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsNumericType(Type type)
        {
            // Integral and floating-point types count. Nullable<T> is unwrapped and checked again,
            // so int? is numeric while strings, chars, bools and other object types are not.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                case TypeCode.Object:
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        return IsNumericType(Nullable.GetUnderlyingType(type));
                    }
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 시간형식인지 구하기
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsDateTime(Type type)
        {
            // Only DateTime itself returns true; a nullable DateTime has TypeCode.Object and
            // returns false.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.DateTime:
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Enum parse(string -> enum)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T ParseEnum<T>(string value)
        {
            // Matching ignores case. An unknown name throws ArgumentException, and so does a T
            // that is not an enum.
            return (T)Enum.Parse(typeof(T), value, true);
        }

    }
}

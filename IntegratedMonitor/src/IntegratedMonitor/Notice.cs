/*
 * Shows the application's change history in a small window. The constructor centers the form,
 * builds a single HTML string listing releases from newest to oldest, and writes that string into
 * the docked WebBrowser control. Each release has a size-5 version header followed by size-4
 * lines, with English lines prefixed "en-" and Korean lines "kr-", and a trailing line break
 * closes each block. The text is fixed in code, and nothing is read from files or the network.
 */
using System.Windows.Forms;

namespace IntegratedMonitor
{
    public partial class Notice : Form
    {
        /// <summary>
        /// All the work happens in the constructor, so the history is built and rendered once for
        /// each Notice instance, before the caller shows the form.
        /// </summary>
        public Notice()
        {
            InitializeComponent();

            // StartPosition is set after InitializeComponent but before the form is shown, which
            // is when it takes effect. The window therefore opens centered on the screen instead
            // of at a position chosen by Windows.
            this.StartPosition = FormStartPosition.CenterScreen;
            // The string is built up line by line and handed to the browser in a single write at
            // the end. The order of the += statements below is therefore exactly the order of
            // lines on the page.
            string htmlText = "";

            // This line opens the document and body and declares UTF-8 in the head. The entries
            // that follow mix Latin and Hangul text.
            htmlText += "<html><head><meta charset=\"UTF-8\"></head><body>";
            // Only this newest header has color=red. Every older header below is plain size 5, so
            // the red header marks the latest release.
            htmlText += "<font size=5 color=red>2.2.20<br></font>";
            htmlText += "<font size=4>en- Added function to change voltage, current after setting Auto mode <br></font>";
            htmlText += "<font size=4>en- Added Memo function at Preset in Program mode <br></font>";
            htmlText += "<font size=4>en- When Reports print out, added Logo setting for users want to use <br></font>";
            // In this newest block each Korean line ends with an extra <br>, which puts blank
            // lines between them. The English lines above sit directly under one another.
            htmlText += "<font size=4>kr- MPD-1007 모델명 지원<br></font><br>";
            htmlText += "<font size=4>kr- Auto 설정 후 전압,전류 수정 가능 하도록 변경<br></font><br>";
            htmlText += "<font size=4>kr- Program 모드의 Preset Memo 기능 추가<br></font><br>";
            htmlText += "<font size=4>kr- Report 출력 시 Logo 설정 가능하도록 추가<br></font><br>";
            htmlText += "<font size=4>kr- Report 출력 시 전압라인 굵기 변경<br></font><br>";
            htmlText += "<font size=4>kr- MPD-1007 Log 파일 파싱에러 수정<br></font><br>";

            // From here on each release follows one pattern: a header line, then its entries. The
            // last entry carries an extra <br>, leaving one blank line before the next header.
            htmlText += "<font size=5>2.2.19<br></font>";
            htmlText += "<font size=4>en- Fix program errors <br></font>";
            htmlText += "<font size=4>kr- 프로그램 오류 수정<br></font><br>";

            htmlText += "<font size=5>2.2.18<br></font>";
            htmlText += "<font size=4>en- Fix BMS report error <br></font>";
            htmlText += "<font size=4>kr- BMS Report 출력시 에러 수정<br></font><br>";

            htmlText += "<font size=5>2.2.17<br></font>";
            // When a release lists several changes, all its English lines come first and then the
            // Korean ones. Only the final Korean line ends with the separating <br>.
            htmlText += "<font size=4>en- Support MPD-1007H <br></font>";
            htmlText += "<font size=4>en- Add Auto calculator <br></font>";
            htmlText += "<font size=4>en- Add MCS Firmware download <br></font>";
            htmlText += "<font size=4>en- Add Battery percent on report sheet<br></font>";
            htmlText += "<font size=4>kr- 방전기(MPD-1007H) 연동추가<br></font>";
            htmlText += "<font size=4>kr- 자동설정기 추가<br></font>";
            htmlText += "<font size=4>kr- MCS펌웨어 다운로드 링크 추가 <br></font>";
            htmlText += "<font size=4>kr- Report 출력 시 배터리 퍼센트 추가 <br></font><br>";

            htmlText += "<font size=5>2.2.16<br></font>";
            htmlText += "<font size=4>en- Added BMS component installation <br></font>";
            htmlText += "<font size=4>kr- Access Database Engine 자동다운로드 추가<br></font><br>";

            htmlText += "<font size=5>2.2.15<br></font>";
            htmlText += "<font size=4>en- Replace Jet Database Engine to ACE provider (For BMS)<br></font>";
            htmlText += "<font size=4>kr- Jet Database Engine 을 ACE Provider 로 변경 <br></font><br>";

            htmlText += "<font size=5>2.2.14<br></font>";
            htmlText += "<font size=4>en- add pulse 7<br></font>";
            htmlText += "<font size=4>kr- Pulse7 추가<br></font><br>";

            htmlText += "<font size=5>2.2.13<br></font>";
            htmlText += "<font size=4>en- fix a bug of writing file<br></font>";
            htmlText += "<font size=4>kr- 파일 쓰기 문제 수정<br></font><br>";

            // Version headers skip numbers in places, for example 2.2.13 followed by 2.2.9. The
            // page shows only the releases written here.
            htmlText += "<font size=5>2.2.9<br></font>";
            htmlText += "<font size=4>en- add error messages<br></font>";
            htmlText += "<font size=4>kr- 에러 메시지 추가<br></font><br>";

            htmlText += "<font size=5>2.2.8<br></font>";
            htmlText += "<font size=4>en- fix a bug about printing a report<br></font>";
            htmlText += "<font size=4>kr- 레포트 프린트 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.2.7<br></font>";
            htmlText += "<font size=4>en- change some design<br></font>";
            htmlText += "<font size=4>kr- 일부 디자인 변경<br></font><br>";

            htmlText += "<font size=5>2.2.5<br></font>";
            htmlText += "<font size=4>en- support B type of devices<br></font>";
            htmlText += "<font size=4>kr- B 타입 장치 호환<br></font><br>";

            htmlText += "<font size=5>2.1.29<br></font>";
            htmlText += "<font size=4>en- improved ease of use<br></font>";
            htmlText += "<font size=4>kr- 사용편의 개선<br></font><br>";

            htmlText += "<font size=5>2.1.27<br></font>";
            htmlText += "<font size=4>en- support part print of BMS report<br></font>";
            htmlText += "<font size=4>kr- BMS 레포트 부분 출력 지원<br></font><br>";

            htmlText += "<font size=5>2.1.26<br></font>";
            htmlText += "<font size=4>en- support the extended MCS print<br></font>";
            htmlText += "<font size=4>kr- 확장된 MCS 출력 지원<br></font><br>";


            // The blank source line above has no effect on the page. Spacing comes only from the
            // <br> tags inside the strings.
            htmlText += "<font size=5>2.1.25<br></font>";
            htmlText += "<font size=4>en- support auto save of BMS<br></font>";
            htmlText += "<font size=4>kr- BMS 자동 저장 지원<br></font><br>";

            htmlText += "<font size=5>2.1.21<br></font>";
            htmlText += "<font size=4>en- fixed minor bug.<br></font>";
            htmlText += "<font size=4>kr- 작은 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.20<br></font>";
            htmlText += "<font size=4>en- fixed the connection bug.<br></font>";
            htmlText += "<font size=4>kr- 연결 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.19<br></font>";
            htmlText += "<font size=4>en- prevent exiting without saving log<br></font>";
            htmlText += "<font size=4>kr- 로그 저장없는 종료 방지<br></font><br>";

            htmlText += "<font size=5>2.1.18<br></font>";
            htmlText += "<font size=4>en- enhance the BMS print<br></font>";
            htmlText += "<font size=4>kr- BMS 출력물 개선<br></font><br>";

            htmlText += "<font size=5>2.1.17<br></font>";
            htmlText += "<font size=4>en- support up to 100 devices of BMS<br></font>";
            htmlText += "<font size=4>kr- BMS 장치 100개까지 지원<br></font><br>";

            htmlText += "<font size=5>2.1.16<br></font>";
            htmlText += "<font size=4>en- add status color of the BMS's print paper<br></font>";
            htmlText += "<font size=4>kr- BMS 출력표에 상태 색상 추가<br></font><br>";

            htmlText += "<font size=5>2.1.15<br></font>";
            htmlText += "<font size=4>en- support local web sharing<br></font>";
            htmlText += "<font size=4>kr- 공유기능 지원<br></font><br>";

            htmlText += "<font size=5>2.1.13<br></font>";
            htmlText += "<font size=4>en- support new BMS device<br></font>";
            htmlText += "<font size=4>kr- 신규 BMS 호환<br></font><br>";

            htmlText += "<font size=5>2.1.12<br></font>";
            htmlText += "<font size=4>en- when reaching alarm volt. of BMS, show the alert message<br></font>";
            htmlText += "<font size=4>kr- BMS 알람 전압 도달시, 경고 메시지 표시<br></font><br>";

            htmlText += "<font size=5>2.1.11<br></font>";
            htmlText += "<font size=4>en- fixed a bug of failing START in a few country<br></font>";
            htmlText += "<font size=4>kr- 일부 국가에서 시작 실패 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.10<br></font>";
            htmlText += "<font size=4>en- fixed minor bugs<br></font>";
            htmlText += "<font size=4>kr- 작은 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.9<br></font>";
            htmlText += "<font size=4>en- added to edit header labels of the print docuemt<br></font>";
            htmlText += "<font size=4>kr- 출력물 머릿말 편집 가능<br></font><br>";

            htmlText += "<font size=5>2.1.8<br></font>";
            htmlText += "<font size=4>en- fixed a bug in reading some of logs<br></font>";
            htmlText += "<font size=4>kr- MCS 로그 파일읽기 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.7<br></font>";
            htmlText += "<font size=4>en- renew the update address<br></font>";
            htmlText += "<font size=4>kr- 업데이트 주소 갱신<br></font><br>";

            htmlText += "<font size=5>2.1.6<br></font>";
            htmlText += "<font size=4>en- added the log browser<br></font>";
            htmlText += "<font size=4>kr- 로그 탐색기 추가<br></font><br>";

            htmlText += "<font size=5>2.1.5<br></font>";
            htmlText += "<font size=4>en- fixed minor bugs<br></font>";
            htmlText += "<font size=4>kr- 작은 버그 수정 <br></font><br>";

            // This release has three en/kr pairs. The two pairs after the first have no header of
            // their own, so on the page they appear under this same version number. Each pair ends
            // with <br>, which leaves blank lines between pairs.
            htmlText += "<font size=5>2.1.3<br></font>";
            htmlText += "<font size=4>en- fixed 'wrong type file' bug<br></font>";
            htmlText += "<font size=4>kr- 잘못된 타입 표시 버그 수정 <br></font><br>";
            htmlText += "<font size=4>en- added a set id, channel to BMS log<br></font>";
            htmlText += "<font size=4>kr- BMS 세트ID, 채널을 로그에 기록<br></font><br>";

            htmlText += "<font size=4>en- fixed a bug of blocking start<br></font>";
            htmlText += "<font size=4>kr- 시작 실패 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.1.1<br></font>";
            htmlText += "<font size=4>en- added the memo function of BMS<br></font>";
            htmlText += "<font size=4>kr- BMS 메모 기능 추가<br></font><br>";

            // Here English and Korean lines alternate pair by pair, unlike the grouped layout of
            // other releases with several lines. Only the last Korean line has the closing <br>.
            htmlText += "<font size=5>2.1.0<br></font>";
            htmlText += "<font size=4>en- added the function of sharing a chart<br></font>";
            htmlText += "<font size=4>kr- 차트 공유기능 추가<br></font>";
            htmlText += "<font size=4>en- added the function of the file drag-drop.<br></font>";
            htmlText += "<font size=4>kr- 파일 드래그&드롭 기능 추가<br></font>";
            htmlText += "<font size=4>en- fixed minor bugs<br></font>";
            htmlText += "<font size=4>kr- 작은 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.0.19<br></font>";
            htmlText += "<font size=4>en- fixed smart updater bugs<br></font>";
            htmlText += "<font size=4>kr- 스마트 업데이트 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.0.18<br></font>";
            htmlText += "<font size=4>en- stabilize the update server<br></font>";
            htmlText += "<font size=4>kr- 업데이트 서버 안정화<br></font><br>";

            htmlText += "<font size=5>2.0.17<br></font>";
            htmlText += "<font size=4>en- fixed a shutdown bug in some country<br></font>";
            htmlText += "<font size=4>kr- 특정 나라에서 프로그램 종료 버그 수정<br></font><br>";

            htmlText += "<font size=5>2.0.16<br></font>";
            htmlText += "<font size=4>en- update the smart updator<br></font>";
            htmlText += "<font size=4>kr- 스마트 업데이트 수정<br></font><br>";

            htmlText += "<font size=5>2.0.15<br></font>";
            htmlText += "<font size=4>en- fixed a malfunctioning of error message popup during the running<br></font>";
            htmlText += "<font size=4>kr- 동작 중 잘못된 오류 메시지 출력 버그 수정<br></font><br>";

            // This release has three English lines followed by three Korean lines. The separating
            // <br> comes only after the last Korean line.
            htmlText += "<font size=5>2.0.14<br></font>";
            htmlText += "<font size=4>en- application stabilization<br></font>";
            htmlText += "<font size=4>en- fixed a designation bug of log folder<br></font>";
            htmlText += "<font size=4>en- compatible with enlarged display<br></font>";
            htmlText += "<font size=4>kr- 애플리케이션 안정화<br></font>";
            htmlText += "<font size=4>kr- 로그 폴더 지정 버그 수정<br></font>";
            htmlText += "<font size=4>kr- 디스플레이 확대 모드 호환<br></font><br>";

            htmlText += "<font size=5>2.0.13<br></font>";
            htmlText += "<font size=4>en- added the alarm sound function<br></font>";
            htmlText += "<font size=4>kr- 알림음 기능 추가<br></font><br>";

            // This is the oldest entry. Its last Korean line has no trailing blank line because
            // only the closing tags follow it.
            htmlText += "<font size=5>2.0.12<br></font>";
            htmlText += "<font size=4>en- fixed a MCS min/max malfunction<br></font>";
            htmlText += "<font size=4>en- fixed a last setting memory bug<br></font>";
            htmlText += "<font size=4>kr- MCS min/max 값 오류 수정<br></font>";
            htmlText += "<font size=4>kr- 마지막 설정값 저장 버그 수정<br></font>";
            htmlText += "</html></body>";

            // The control's Document is available only after a page has loaded. A blank page is
            // loaded first so that Write has a document to fill.
            webBrowser1.Navigate("about:blank");
            // A single call writes the whole assembled string into the blank page, and the browser
            // parses the markup and renders the list.
            webBrowser1.Document.Write(htmlText);
        }

    }
}

/*
 * Drives an ESXi 7 host's web client through a Selenium WebDriver to create or delete a virtual
 * machine snapshot and to add advanced configuration parameters, such as turning on change block
 * tracking. Each public operation first calls InitOper. InitOper clicks through the object
 * navigator to the virtual machine list (NavigateVmList) and opens the named machine's page
 * (OpenVmPanel). The operation then opens its dialog, fills it in and confirms it. The injected
 * driver is the only shared state. Implicit waits set on it carry over to every later lookup until
 * another step changes them. The snapshot methods close the driver in a finally block, and the
 * public AddConfig closes it before returning.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using System;
using System.Collections.Generic;
using System.Threading;

namespace VMHelper
{
    /// <summary>
    /// Implements IAmEsxiWeb with page automation; Dispose only delegates to Close.
    /// </summary>
    internal class AmEsxi7Web : IAmEsxiWeb, IDisposable
    {
        /// <summary>
        /// Supplied by the caller and expected to show the host client already. NavigateVmList
        /// reports "login failed" when the navigator cannot be reached. Close quits and disposes it
        /// without clearing the field.
        /// </summary>
        private IWebDriver driver;

        private List<string> logs;

        public AmEsxi7Web(IWebDriver driver)
        {
            this.driver = driver;
            logs = new List<string>();
        }

        public List<string> Logs => logs;

        /// <summary>
        /// Clicks the title bar, then scans the navigator's list items for the first link whose
        /// href contains "/host/vms". It clicks that link and then the span inside it labelled
        /// Virtual Machines, in English or Chinese. If no such span is found, an absolute XPath is
        /// clicked instead. vmName is not read here. Lookups that fail inside the scan throw to the
        /// caller, where InitOper turns them into code -3.
        /// </summary>
        private Tuple<bool, string> NavigateVmList(string vmName)
        {
            try
            {
                var el = driver.FindElement(By.ClassName("titlebar"));
                if (el != null)
                {
                    el.Click();
                }
            }
            catch (Exception ex)
            {
                // Reached when the title bar cannot be found or clicked; the method then falls
                // back to checking that the navigator list is present.
                var el = driver.FindElement(By.ClassName("object-navigator-list"));
                if (el == null)
                {
                    return new Tuple<bool, string>(false, "login failed");
                }
            }
            // The wait is raised to 5 s only for the navigator lookup. It is then dropped to 2 s,
            // so the li, a and span searches below give up quickly when an item has none.
            driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 5);
            var foNavList = driver.FindElement(By.ClassName("object-navigator-list"));
            driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
            var navTabs = foNavList.FindElements(By.TagName("li"));

            var findTab = false;
            for (int i = 0; i < navTabs.Count; i++)
            {
                var aTags = navTabs[i].FindElements(By.TagName("a"));
                for (int j = 0; j < aTags.Count; j++)
                {
                    var href = aTags[j].GetAttribute("href");
                    // Only the first link with this href is handled. The break below leaves the
                    // link loop even if no matching span was found, and the scan then moves on to
                    // the next list item.
                    if (href.Contains("/host/vms"))
                    {
                        // MoveToElement followed by Click builds a hover-and-click chain, which
                        // Perform sends to the page. Setting ImplicitWait afterwards does not
                        // pause; it only changes how long later lookups wait.
                        var movement = new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(aTags[j]);
                        if (movement != null)
                        {
                            movement.Click();
                            movement.Perform();
                            driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                        }
                        var spanTags = aTags[j].FindElements(By.TagName("span"));
                        for (int k = 0; k < spanTags.Count; k++)
                        {
                            var title = spanTags[k].GetAttribute("title");
                            // Matches the label either through the title attribute or through the
                            // visible text, in either language, so a tooltip-only span or a
                            // text-only span both qualify.
                            if (title == "Virtual Machines" || spanTags[k].Text == "Virtual Machines" || title == "虚拟机" || spanTags[k].Text == "虚拟机")
                            {
                                // The hover-and-click chain on the Virtual Machines label is
                                // performed twice before the tab counts as found.
                                var vmsTabActions = new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(spanTags[k]);
                                if (vmsTabActions != null)
                                {
                                    vmsTabActions.Click();
                                    vmsTabActions.Perform();
                                    driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                                    vmsTabActions.Click();
                                    vmsTabActions.Perform();
                                }
                                findTab = true;
                                break;
                            }
                        }
                        break;
                    }
                }
                if (findTab)
                {
                    break;
                }
            }
            // Fallback used when the scan found no labelled span: a fixed absolute path into the
            // navigator tree is hovered and clicked.
            if (!findTab)
            {
                var vmsTabSpan = driver.FindElement(By.XPath("/html/body/div/div/div[1]/div/div[2]/div/div[2]/div[1]/div/div[2]/div/div/ul/li[2]/div[2]/a/span[2]"));
                new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(vmsTabSpan).Click().Build().Perform();
            }
            // Leaves a 10 s implicit wait for OpenVmPanel and the operation that follows, and
            // pauses 1 s so the list can render. It returns success whenever no exception
            // occurred.
            driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 10);
            Thread.Sleep(1000);
            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// Walks the rows of the machine grid and compares only the first three cells of each row
        /// with vmName, by title attribute or by text. For example, a row with 5 cells has cells
        /// 0–2 checked, and a row with 2 cells has both checked. The first matching cell's first
        /// link is clicked twice, and the search stops there. Without a match, the result is false
        /// with a not-found message. Lookup failures throw to InitOper.
        /// </summary>
        private Tuple<bool, string> OpenVmPanel(string vmName)
        {
            var vmsDiv = driver.FindElement(By.ClassName("k-grid-content"));
            var table = vmsDiv.FindElement(By.TagName("table"));
            var tbody = table.FindElement(By.TagName("tbody"));
            var vmTrs = tbody.FindElements(By.TagName("tr"));
            bool findVM = false;
            for (int i = 0; i < vmTrs.Count; i++)
            {
                var tds = vmTrs[i].FindElements(By.TagName("td"));
                int cellsToCheck = tds.Count;
                if (cellsToCheck > 3)
                {
                    cellsToCheck = 3;
                }
                for (int k = 0; k < cellsToCheck; k++)
                {
                    if (tds[k].GetAttribute("title") == vmName || tds[k].Text == vmName)
                    {
                        var cellLinks = tds[k].FindElements(By.TagName("a"));
                        // The matching cell is expected to hold a link; the first one is used.
                        var movement = new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(cellLinks[0]);
                        if (movement != null)
                        {
                            movement.Click();
                            movement.Perform();
                            driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                            movement.Click();
                            movement.Perform();
                        }
                        findVM = true;
                        break;
                    }
                }
                if (findVM)
                {
                    break;
                }
            }
            if (findVM)
            {
                return new Tuple<bool, string>(true, "success");
            }
            else
            {
                return new Tuple<bool, string>(false, "The specify vm '" + vmName + "' not found.");
            }
        }

        /// <summary>
        /// Runs the shared navigation and maps its outcome to a code. 0 means success, -1 means the
        /// navigation failed, -2 means the VM was not found, and -3 means an exception, with its
        /// message appended. Only the exception path closes the browser. After a -1 or -2 the
        /// driver is still open.
        /// </summary>
        private Tuple<int, string> InitOper(OpContext ctx)
        {
            try
            {
                //导航左侧标签到虚拟机列表
                var nav = NavigateVmList(ctx.VmName);
                if (!nav.Item1)
                {
                    return new Tuple<int, string>(-1, "nav menu failed");
                }
                //打开虚拟机对应的界面
                var vmPanel = OpenVmPanel(ctx.VmName);
                if (!vmPanel.Item1)
                {
                    return new Tuple<int, string>(-2, "Open vm view ui failed.");
                }
            }
            catch (Exception ex)
            {
                //公共部分出错，关闭浏览器
                Close();
                return new Tuple<int, string>(-3, "Init operation failed." + ex.Message);
            }
            return new Tuple<int, string>(0, "success");
        }

        /// <summary>
        /// 删除虚拟机快照
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public Tuple<bool, string> RemoveSnapshot(OpContext ctx)
        {
            // Init failures return before the try, so the finally below does not close the driver
            // for them.
            var initResult = InitOper(ctx);
            if (initResult.Item1 != 0) { return new Tuple<bool, string>(false, initResult.Item2); }
            try
            {
                // Up to 10 attempts to open the snapshot manager, back to back with no pause
                // between them. The last failure message is returned if all of them fail.
                var retryCnt = 0;
                Tuple<bool, string> result;
                do
                {
                    result = ShowRemoveSnapshot();
                    if (result.Item1)
                    {
                        break;
                    }
                    retryCnt++;
                } while (retryCnt < 10);
                if (!result.Item1)
                {
                    return result;
                }

                // After a 1 s pause for the manager to render, every span in the first element
                // with class k-group is read as a candidate snapshot label.
                Thread.Sleep(1000);
                var listUl = driver.FindElement(By.ClassName("k-group"));
                var snapshots = listUl.FindElements(By.TagName("span"));
                var movedAct = new OpenQA.Selenium.Interactions.Actions(driver);
                // Empty spans are ignored, and the first non-empty span is skipped as well. After
                // that, the first span whose text equals SnapshotName exactly is used. Example:
                // spans "", "vm1", "", "snapA", "snapB" with SnapshotName "snapA". The empty spans
                // are passed over, "vm1" is skipped as the first non-empty span, and "snapA" is
                // selected.
                int nonEmptySeen = 0;
                for (int k = 0; k < snapshots.Count; k++)
                {
                    if (string.IsNullOrEmpty(snapshots[k].Text))
                    {
                        continue;
                    }

                    if (nonEmptySeen == 0)
                    {
                        nonEmptySeen++;
                        continue;
                    }

                    if (snapshots[k].Text != ctx.SnapshotName)
                    {
                        continue;
                    }

                    // The label is hovered first and then clicked directly to select it.
                    movedAct.MoveToElement(snapshots[k]).Build().Perform();
                    snapshots[k].Click();
                    try
                    {
                        // Clicks the element with id "3" and then the dialog button at the
                        // absolute path. Success is returned as soon as these clicks are issued,
                        // without waiting for the snapshot to disappear.
                        var removeBtn = driver.FindElement(By.Id("3"));
                        if (removeBtn != null)
                        {
                            removeBtn.Click();
                            var deleteTag = driver.FindElement(By.XPath("/html/body/div[3]/div/div[3]/button[1]"));//delete
                            deleteTag.Click();
                        }
                        return new Tuple<bool, string>(true, "success");
                    }
                    catch (Exception ex)
                    {
                        return new Tuple<bool, string>(false, ex.Message);
                    }
                }
            }
            finally
            {
                // Runs on every path after init: an exhausted retry, a delete attempt, or no
                // match.
                Close();
            }
            // Reached only when no span after the first non-empty one matched SnapshotName.
            return new Tuple<bool, string>(false, "The specify snapshot '" + ctx.SnapshotName + "' not found.");
        }

        /// <summary>
        /// 创建快照
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public Tuple<bool, string> CreateSnapshot(OpContext ctx)
        {
            // Follows the same pattern as RemoveSnapshot. An init failure returns before the try
            // without closing. Otherwise the driver is closed in the finally whatever happens.
            var initResult = InitOper(ctx);
            if (initResult.Item1 != 0)
            {
                return new Tuple<bool, string>(false, initResult.Item2);
            }
            try
            {
                // Up to 10 immediate attempts to open the take-snapshot dialog; the last failure
                // is returned.
                var retryCnt = 0;
                Tuple<bool, string> result;
                do
                {
                    result = ShowCreateSnapshot();
                    if (result.Item1)
                    {
                        break;
                    }
                    retryCnt++;
                } while (retryCnt < 10);
                if (!result.Item1)
                {
                    return result;
                }
                // The dialog's name and description fields are located by absolute paths, so a
                // change in the dialog layout makes FindElement throw, and the message is
                // returned.
                try
                {
                    //快照名称
                    var txtName = driver.FindElement(By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[1]/div/div/div/div[1]/div[1]/div[2]/div/input"));
                    txtName.SendKeys(ctx.SnapshotName);
                    //快照描述
                    var txtDesc = driver.FindElement(By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[1]/div/div/div/div[2]/div[1]/div[2]/div/textarea"));
                    txtDesc.SendKeys(ctx.SnapshotDesc);
                    //正在运行的虚拟机的虚拟机状态快照
                    var rdoTrans = driver.FindElement(By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[2]/div/label/input"));
                    if (rdoTrans != null)
                    {
                        rdoTrans.Click();
                        Thread.Sleep(500);
                        var rdoMemory = driver.FindElement(By.XPath("/html/body/div[2]/div/div[2]/div[2]/div/div/div[3]/div/label/input"));
                        //快照包含内存
                        if (rdoMemory != null)
                        {
                            rdoMemory.Click();
                        }
                    }

                    //确认创建快照
                    var btnTakeSnapshot = driver.FindElement(By.XPath("/html/body/div[2]/div/div[3]/button[1]"));
                    // Confirming is the last step. Success is reported once the click is sent, not
                    // when the snapshot exists.
                    btnTakeSnapshot.Click();
                }
                catch (Exception ex)
                {
                    return new Tuple<bool, string>(false, ex.Message);
                }
            }
            finally
            {
                Close();
            }
            return new Tuple<bool, string>(true, "success");
        }
        /// <summary>
        /// 开启创建虚拟机快照ui
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> ShowCreateSnapshot()
        {
            // Context-clicks the actions button, hovers the Snapshots entry and waits 1 s so its
            // submenu can open, then clicks Take snapshot. Any failed lookup is returned as
            // (false, message), which feeds the caller's retry loop.
            try
            {
                var actionsBtn = driver.FindElement(By.Id("actionsButton"));
                if (actionsBtn != null)
                {
                    var act = new OpenQA.Selenium.Interactions.Actions(driver);
                    act.MoveToElement(actionsBtn).ContextClick().Perform();
                    // Sets a 2 s implicit wait for the menu lookups. The wait stays at 2 s for the
                    // dialog fields read afterwards in CreateSnapshot.
                    driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                    var snapshotBtn = driver.FindElement(By.Id("snapshots"));
                    if (snapshotBtn != null)
                    {
                        new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(snapshotBtn).Build().Perform();
                        Thread.Sleep(1000);
                    }
                    var takeSnapshotBtn = driver.FindElement(By.Id("takeSnapshot"));
                    if (takeSnapshotBtn != null)
                    {
                        takeSnapshotBtn.Click();
                    }
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }
            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// Opens the snapshot manager through the actions menu; clicking the manage entry is
        /// retried up to six times, and a last failed click returns failure.
        /// </summary>
        private Tuple<bool, string> ShowRemoveSnapshot()
        {
            try
            {
                var actionsBtn = driver.FindElement(By.Id("actionsButton"));
                if (actionsBtn != null)
                {
                    var act = new OpenQA.Selenium.Interactions.Actions(driver);
                    act.MoveToElement(actionsBtn).ContextClick().Perform();
                    driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                    // Sets the same menu path as ShowCreateSnapshot, but after the 1 s pause it
                    // targets the manage entry instead of take snapshot.
                    var snapshotBtn = driver.FindElement(By.Id("snapshots"));
                    if (snapshotBtn != null)
                    {
                        new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(snapshotBtn).Build().Perform();
                        Thread.Sleep(1000);
                        var manageBtn = driver.FindElement(By.Id("manageSnapshots"));
                        if (manageBtn != null)
                        {
                            int clickRetry = 0;
                            while (true)
                            {
                                try
                                {
                                    act.MoveToElement(manageBtn).Click();
                                    // A failed click is retried at once with no delay. The rethrow
                                    // after the sixth failure is caught by the outer catch and
                                    // turned into a failure result.
                                    manageBtn.Click();
                                    break;
                                }
                                catch (Exception)
                                {
                                    clickRetry++;
                                    if (clickRetry > 5)
                                    {
                                        throw;
                                    }
                                    continue;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }
            return new Tuple<bool, string>(true, "success");
        }

        /// <summary>
        /// 打开CBT功能
        /// </summary>
        /// <returns></returns>
        public Tuple<int, string> OpenCBT(OpContext ctx)
        {
            // Sets the key "ctkEnabled" to "TRUE" for the VM. The public AddConfig then also sets
            // every entry of ctx.DiskKeys to "TRUE".
            return AddConfig(ctx, "ctkEnabled", "TRUE");
        }

        /// <summary>
        /// Navigates once, then adds keyName=keyValue through the private overload. Both a nonzero
        /// result and an exception count toward one shared limit of 10 attempts. Each attempt
        /// reopens the edit dialog from the start. It then adds each disk key with value "TRUE".
        /// The private overload is always called with isCloseDirver false, so the driver stays open
        /// across all of these calls and is closed here before returning.
        /// </summary>
        public Tuple<int, string> AddConfig(OpContext ctx, string keyName, string keyValue)
        {
            var initResult = InitOper(ctx);
            // Init failures are passed through unchanged as -1, -2 or -3, with the driver left
            // open unless the code is -3.
            if (initResult.Item1 != 0) { return initResult; }
            int retryCount = 0;
            while (true)
            {
                try
                {
                    Logger.Instance.WriteInfo("addconfig", "add 1");
                    var opResult = AddConfig(keyName, keyValue, false);//添加指定参数（OpenCBT时即打开CBT功能）
                    if (opResult.Item1 != 0)
                    {
                        retryCount++;
                        if (retryCount < 10)
                        {
                            continue;
                        }
                        // After the tenth nonzero result, the private overload's own code and
                        // message are returned, for example 3004 when the advanced block was not
                        // found.
                        Close();
                        Logger.Instance.WriteInfo("addconfig", opResult.Item2);
                        return opResult;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    retryCount++;
                    if (retryCount < 10)
                    {
                        continue;
                    }
                    Close();
                    Logger.Instance.WriteInfo("addconfig", "config cbt failed via web:" + ex.Message);
                    // After the tenth exception, the result is code 5005 with the last exception's
                    // message.
                    return new Tuple<int, string>(5005, "config cbt failed via web:" + ex.Message);
                }
            }
            //对每个MACHINE ID 添加属性
            bool ret = true;
            string errmsg = "";
            // Disk keys are handled in order, and processing stops at the first disk that fails. A
            // nonzero result is not retried, while an exception is retried up to 5 times per disk.
            // Example: with DiskKeys "a" and "b", if "a" throws five times, errmsg is set, the
            // loop breaks and "b" is never tried.
            foreach (var diskKey in ctx.DiskKeys)
            {
                int scanCount = 0;
                while (true)
                {
                    try
                    {
                        Logger.Instance.WriteInfo("addconfig", "add 2:" + diskKey);
                        var diskResult = AddConfig(diskKey, "TRUE", false);//为每个虚拟盘（.vmdk）设置cbt为可用
                        if (diskResult.Item1 != 0)
                        {
                            errmsg = "config cbt: failed." + diskResult.Item2;
                            ret = false;
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        scanCount++;
                        if (scanCount < 5)
                        {
                            continue;
                        }
                        errmsg = "config cbt: failed." + ex.Message;
                        ret = false;
                        Logger.Instance.WriteInfo("addconfig", "add 2:" + diskKey + " " + errmsg);
                        break;
                    }
                }
                if (!ret)
                {
                    break;
                }
            }
            Close();
            Logger.Instance.WriteInfo("addconfig", ret ? "11" : "22");
            // Code 0 only if every disk key succeeded; otherwise 5005 with the error message of
            // the disk that failed.
            if (ret)
            {
                return new Tuple<int, string>(0, "success");
            }
            return new Tuple<int, string>(5005, errmsg);
        }

        /// <summary>
        /// 设置cbt参数
        /// </summary>
        /// <returns></returns>
        private Tuple<int, string> AddConfig(string keyName, string keyValue, bool isCloseDirver = true)
        {
            // Opens Edit settings and, when more than one btn-content element exists, switches to
            // the second one. In the second vui-tab-content, it finds the advanced block and
            // expands it, then clicks its first button. It then clicks the add-option button and
            // fills the lowest editable row of the parameter table. Missing parts return 3001,
            // 3004, 3005 or 3006. If no row qualifies, nothing is typed and 0 is still returned.
            try
            {
                var actions = new OpenQA.Selenium.Interactions.Actions(driver);
                var btnEdit = driver.FindElement(By.Id("editButton"));
                actions.MoveToElement(btnEdit).Click().Build().Perform();
                driver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 2);
                var btnContens = driver.FindElements(By.ClassName("btn-content"));
                // The second button is both hover-clicked through Actions and clicked directly.
                if (btnContens.Count > 1)
                {
                    actions.MoveToElement(btnContens[1]).Click().Build().Perform();
                    btnContens[1].Click();
                }
                // Index 1 assumes at least two tab contents; otherwise the indexer throws, and the
                // exception goes to the caller's retry loop.
                var contentDiv = driver.FindElements(By.ClassName("vui-tab-content"))[1].FindElement(By.ClassName("stack-view-table"));
                if (contentDiv == null)
                {
                    return new Tuple<int, string>(3001, "Can not find option list.");
                }
                var divs = contentDiv.FindElements(By.TagName("div"));
                bool findOk = false;
                for (int i = 0; i < divs.Count; i++)
                {
                    // Only a div whose vui-stack-block attribute equals the advanced block's value
                    // exactly is used; the first such div ends the search.
                    if (divs[i].GetAttribute("vui-stack-block") != "vmOptionsStackView.advancedBlock")
                    {
                        continue;
                    }

                    actions.MoveToElement(divs[i]).Build().Perform();
                    var headers = divs[i].FindElements(By.ClassName("stack-view-parent"));
                    if (headers.Count > 0)
                    {
                        // Clicks the first div of the block's header, then the first button inside
                        // the block, when each exists.
                        var tags = headers[0].FindElements(By.TagName("div"));
                        actions.MoveToElement(tags[0]).Click().Build().Perform();
                    }
                    var btns = divs[i].FindElements(By.TagName("button"));
                    if (btns.Count > 0)
                    {
                        btns[0].Click();
                    }
                    findOk = true;
                    break;
                }
                if (!findOk)
                {
                    return new Tuple<int, string>(3004, "Location advance option failed.");
                }

                var btnAdd = driver.FindElement(By.Id("addOptionButton"));//添加参数按键
                if (btnAdd == null)
                {
                    return new Tuple<int, string>(3005, "Location add parameter button failed.");
                }
                btnAdd.Click();//添加config参数
                var table = driver.FindElement(By.ClassName("k-selectable"));
                if (btnAdd == null)
                {
                    return new Tuple<int, string>(3006, "Location add parameter table failed.");
                }
                var addCfgTrs = table.FindElements(By.TagName("tr"));
                // Rows are scanned from the last one upward. Empty rows are skipped. A row
                // qualifies when its text starts with the simplified or traditional Chinese click
                // prompt, or contains a space after its first character.
                for (int i = addCfgTrs.Count - 1; i >= 0; i--)
                {
                    var rowText = addCfgTrs[i].Text;
                    if (string.IsNullOrEmpty(rowText))//单击或點擊以編輯新文本字段
                    {
                        continue;
                    }
                    if (rowText.StartsWith("单击") || rowText.StartsWith("單擊") || rowText.IndexOf(" ") > 0)
                    {
                        var eles = addCfgTrs[i].FindElements(By.TagName("td"));
                        // The number of backspaces sent matches the cell's current text length, or
                        // 20 when the cell is empty. Example: a key cell showing 13 characters
                        // gets 13 backspaces before keyName is typed.
                        int keyBackspaces = 20;
                        if (!string.IsNullOrEmpty(eles[0].Text))
                        {
                            keyBackspaces = eles[0].Text.Length;
                        }
                        actions.MoveToElement(eles[0]).Click().Build().Perform();
                        eles[0].Click();
                        var txtKeys = eles[0].FindElement(By.ClassName("k-input"));//键名
                        if (txtKeys != null)
                        {
                            for (int m = 0; m < keyBackspaces; m++)
                            {
                                txtKeys.SendKeys(OpenQA.Selenium.Keys.Backspace);
                            }
                            txtKeys.SendKeys(keyName);
                        }
                        // The value cell is cleared the same way before keyValue is typed into its
                        // input.
                        var valueBackspaces = 20;
                        if (!string.IsNullOrEmpty(eles[1].Text))
                        {
                            valueBackspaces = eles[1].Text.Length;
                        }
                        actions.MoveToElement(eles[1]).Click().Build().Perform();
                        eles[1].Click();
                        var txtVal = eles[1].FindElement(By.TagName("input"));//键值
                        if (txtVal != null)
                        {
                            for (int m = 0; m < valueBackspaces; m++)
                            {
                                txtVal.SendKeys(OpenQA.Selenium.Keys.Backspace);
                            }
                            txtVal.SendKeys(keyValue);
                        }
                        // Saves through the button at one absolute path, then confirms the
                        // settings dialog at another. Only the first qualifying row is edited.
                        var saveBtn = driver.FindElement(By.XPath("/html/body/div[12]/div/div[3]/button[1]"));
                        actions.MoveToElement(saveBtn).Click().Build().Perform();
                        var btnOk = driver.FindElement(By.XPath("/html/body/div[2]/div/div[3]/button[1]"));
                        new OpenQA.Selenium.Interactions.Actions(driver).MoveToElement(btnOk).Click().Build().Perform();
                        break;
                    }
                }

            }
            finally
            {
                // Callers that pass false, as the public AddConfig does, keep the browser open for
                // further calls.
                if (isCloseDirver)
                {
                    Close();
                }
            }
            return new Tuple<int, string>(0, "success");
        }

        public Tuple<int, string> CloseVM(string vmid, string vmName)
        {
            return new Tuple<int, string>(-1, "error");
        }

        public Tuple<int, string> DownloadConfig(string vmid, string vmName, string outFile = "")
        {
            return new Tuple<int, string>(-1, "error");
        }

        public Tuple<int, string> UploadConfig(string vmid, string vmName, string cfgFileName)
        {
            return new Tuple<int, string>(-1, "error");
        }

        public Tuple<int, string> CreateVM(OpContext opContext, string cfgFileName)
        {
            return new Tuple<int, string>(0, "success");
        }

        public Tuple<int, string> RemoveVM(string vmid)
        {
            return new Tuple<int, string>(0, "success");
        }

        public Tuple<int, string> AddDisk(OpContext ctx)
        {
            return new Tuple<int, string>(0, "success");
        }

        /// <summary>
        /// Calls Close, Quit and Dispose on the driver in that order and swallows any exception.
        /// The field is not cleared, so a repeated call, such as Dispose after an operation already
        /// closed the driver, runs them again, and their exceptions are swallowed too.
        /// </summary>
        public void Close()
        {
            try
            {
                if (driver != null)
                {
                    driver.Close();
                    driver.Quit();
                    driver.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Delegates to Close, so it does not throw even when an operation already shut the driver
        /// down.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
    }
}

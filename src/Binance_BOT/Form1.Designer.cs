using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Metadata;

namespace Binance_BOT
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            mainSplitContainer = new SplitContainer();
            bottomSplitContainer = new SplitContainer();
            connectionGroupBox = new GroupBox();
            cancelButton = new Button();
            startButton = new Button();
            stopButton = new Button();
            sendButton = new Button();
            quantityTextBox = new TextBox();
            priceTextBox = new TextBox();
            symbolLabel = new Label();
            priceLabel = new Label();
            logGroupBox = new GroupBox();
            logBox = new RichTextBox();
            leftSplitContainer = new SplitContainer();
            rightSplitContainer = new SplitContainer();
            tradeGroupBox = new GroupBox();
            balanceGrid = new DataGridView();
            assetColumn = new DataGridViewTextBoxColumn();
            isBuyColumn = new DataGridViewCheckBoxColumn();
            isActiveColumn = new DataGridViewCheckBoxColumn();
            priceColumn = new DataGridViewTextBoxColumn();
            quantityColumn = new DataGridViewTextBoxColumn();
            symbolColumn = new DataGridViewTextBoxColumn();
            balanceGroupBox = new GroupBox();
            messageListBox = new ListBox();
            ordersSplitContainer = new SplitContainer();
            openOrdersGroupBox = new GroupBox();
            openOrdersGrid = new DataGridView();
            statusColumn = new DataGridViewTextBoxColumn();
            orderIdColumn = new DataGridViewTextBoxColumn();
            timeColumn = new DataGridViewTextBoxColumn();
            depthGroupBox = new GroupBox();
            symbolList = new ListBox();
            refreshTimer = new System.Windows.Forms.Timer(components);
            pollTimer = new System.Windows.Forms.Timer(components);
            reconnectTimer = new System.Windows.Forms.Timer(components);
            ((ISupportInitialize)mainSplitContainer).BeginInit();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            ((ISupportInitialize)bottomSplitContainer).BeginInit();
            bottomSplitContainer.Panel1.SuspendLayout();
            bottomSplitContainer.Panel2.SuspendLayout();
            bottomSplitContainer.SuspendLayout();
            connectionGroupBox.SuspendLayout();
            logGroupBox.SuspendLayout();
            ((ISupportInitialize)leftSplitContainer).BeginInit();
            leftSplitContainer.Panel1.SuspendLayout();
            leftSplitContainer.Panel2.SuspendLayout();
            leftSplitContainer.SuspendLayout();
            ((ISupportInitialize)rightSplitContainer).BeginInit();
            rightSplitContainer.Panel1.SuspendLayout();
            rightSplitContainer.Panel2.SuspendLayout();
            rightSplitContainer.SuspendLayout();
            tradeGroupBox.SuspendLayout();
            ((ISupportInitialize)balanceGrid).BeginInit();
            balanceGroupBox.SuspendLayout();
            ((ISupportInitialize)ordersSplitContainer).BeginInit();
            ordersSplitContainer.Panel1.SuspendLayout();
            ordersSplitContainer.Panel2.SuspendLayout();
            ordersSplitContainer.SuspendLayout();
            openOrdersGroupBox.SuspendLayout();
            ((ISupportInitialize)openOrdersGrid).BeginInit();
            depthGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.BackColor = Onyx.Get();
            mainSplitContainer.Dock = (DockStyle)AppConfig.Get(792);
            mainSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(796), AppConfig.Get(800));
            mainSplitContainer.Name = StringTable.Lookup(1010);
            mainSplitContainer.Panel1.Controls.Add(bottomSplitContainer);
            mainSplitContainer.Panel2.Controls.Add(leftSplitContainer);
            mainSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(804), AppConfig.Get(808));
            mainSplitContainer.SplitterDistance = AppConfig.Get(812);
            mainSplitContainer.TabIndex = AppConfig.Get(816);
            // 
            // bottomSplitContainer
            // 
            bottomSplitContainer.Dock = (DockStyle)AppConfig.Get(820);
            bottomSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(824), AppConfig.Get(828));
            bottomSplitContainer.Name = StringTable.Lookup(1041);
            bottomSplitContainer.Orientation = (Orientation)AppConfig.Get(832);
            bottomSplitContainer.Panel1.Controls.Add(connectionGroupBox);
            bottomSplitContainer.Panel2.Controls.Add(logGroupBox);
            bottomSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(836), AppConfig.Get(840));
            bottomSplitContainer.SplitterDistance = AppConfig.Get(844);
            bottomSplitContainer.TabIndex = AppConfig.Get(848);
            // 
            // connectionGroupBox
            // 
            connectionGroupBox.BackColor = Onyx.Get();
            connectionGroupBox.Controls.Add(cancelButton);
            connectionGroupBox.Controls.Add(startButton);
            connectionGroupBox.Controls.Add(stopButton);
            connectionGroupBox.Controls.Add(sendButton);
            connectionGroupBox.Controls.Add(quantityTextBox);
            connectionGroupBox.Controls.Add(priceTextBox);
            connectionGroupBox.Controls.Add(symbolLabel);
            connectionGroupBox.Controls.Add(priceLabel);
            connectionGroupBox.Dock = (DockStyle)AppConfig.Get(852);
            connectionGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(856), (FontStyle)AppConfig.Get(860), (GraphicsUnit)AppConfig.Get(864), (byte)AppConfig.Get(868));
            connectionGroupBox.ForeColor = Juniper.Get();
            connectionGroupBox.Location = new System.Drawing.Point(AppConfig.Get(872), AppConfig.Get(876));
            connectionGroupBox.Name = StringTable.Lookup(1113);
            connectionGroupBox.Size = new System.Drawing.Size(AppConfig.Get(880), AppConfig.Get(884));
            connectionGroupBox.TabIndex = AppConfig.Get(888);
            connectionGroupBox.TabStop = AppConfig.Get(892) != 0;
            connectionGroupBox.Text = StringTable.Lookup(1132);
            // 
            // cancelButton
            // 
            cancelButton.BackColor = Quartz.Get();
            cancelButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(896), (FontStyle)AppConfig.Get(900), (GraphicsUnit)AppConfig.Get(904), (byte)AppConfig.Get(908));
            cancelButton.ForeColor = Onyx.Get();
            cancelButton.Location = new System.Drawing.Point(AppConfig.Get(912), AppConfig.Get(916));
            cancelButton.Name = StringTable.Lookup(1159);
            cancelButton.Size = new System.Drawing.Size(AppConfig.Get(920), AppConfig.Get(924));
            cancelButton.TabIndex = AppConfig.Get(928);
            cancelButton.Text = StringTable.Lookup(1174);
            cancelButton.UseVisualStyleBackColor = AppConfig.Get(932) != 0;
            cancelButton.Click += OnCancelClick;
            // 
            // startButton
            // 
            startButton.BackColor = Quartz.Get();
            startButton.Enabled = AppConfig.Get(936) != 0;
            startButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(940), (FontStyle)AppConfig.Get(944), (GraphicsUnit)AppConfig.Get(948), (byte)AppConfig.Get(952));
            startButton.ForeColor = Onyx.Get();
            startButton.Location = new System.Drawing.Point(AppConfig.Get(956), AppConfig.Get(960));
            startButton.Name = StringTable.Lookup(1203);
            startButton.Size = new System.Drawing.Size(AppConfig.Get(964), AppConfig.Get(968));
            startButton.TabIndex = AppConfig.Get(972);
            startButton.Text = StringTable.Lookup(1218);
            startButton.UseVisualStyleBackColor = AppConfig.Get(976) != 0;
            startButton.Click += OnSymbolChangedAsync;
            // 
            // stopButton
            // 
            stopButton.BackColor = Quartz.Get();
            stopButton.Enabled = AppConfig.Get(980) != 0;
            stopButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(984), (FontStyle)AppConfig.Get(988), (GraphicsUnit)AppConfig.Get(992), (byte)AppConfig.Get(996));
            stopButton.ForeColor = Onyx.Get();
            stopButton.Location = new System.Drawing.Point(AppConfig.Get(1000), AppConfig.Get(1004));
            stopButton.Name = StringTable.Lookup(1253);
            stopButton.Size = new System.Drawing.Size(AppConfig.Get(1008), AppConfig.Get(1012));
            stopButton.TabIndex = AppConfig.Get(1016);
            stopButton.Text = StringTable.Lookup(1268);
            stopButton.UseVisualStyleBackColor = AppConfig.Get(1020) != 0;
            stopButton.Click += OnSaveDataAsync;
            // 
            // sendButton
            // 
            sendButton.BackColor = Quartz.Get();
            sendButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1024), (FontStyle)AppConfig.Get(1028), (GraphicsUnit)AppConfig.Get(1032), (byte)AppConfig.Get(1036));
            sendButton.ForeColor = Onyx.Get();
            sendButton.Location = new System.Drawing.Point(AppConfig.Get(1040), AppConfig.Get(1044));
            sendButton.Name = StringTable.Lookup(1287);
            sendButton.Size = new System.Drawing.Size(AppConfig.Get(1048), AppConfig.Get(1052));
            sendButton.TabIndex = AppConfig.Get(1056);
            sendButton.Text = StringTable.Lookup(1302);
            sendButton.UseVisualStyleBackColor = AppConfig.Get(1060) != 0;
            sendButton.Click += OnLoadDataAsync;
            // 
            // quantityTextBox
            // 
            quantityTextBox.Location = new System.Drawing.Point(AppConfig.Get(1064), AppConfig.Get(1068));
            quantityTextBox.Name = StringTable.Lookup(1341);
            quantityTextBox.Size = new System.Drawing.Size(AppConfig.Get(1072), AppConfig.Get(1076));
            quantityTextBox.TabIndex = AppConfig.Get(1080);
            // 
            // priceTextBox
            // 
            priceTextBox.Location = new System.Drawing.Point(AppConfig.Get(1084), AppConfig.Get(1088));
            priceTextBox.Name = StringTable.Lookup(1358);
            priceTextBox.Size = new System.Drawing.Size(AppConfig.Get(1092), AppConfig.Get(1096));
            priceTextBox.TabIndex = AppConfig.Get(1100);
            // 
            // symbolLabel
            // 
            symbolLabel.AutoSize = AppConfig.Get(1104) != 0;
            symbolLabel.Location = new System.Drawing.Point(AppConfig.Get(1108), AppConfig.Get(1112));
            symbolLabel.Name = StringTable.Lookup(1375);
            symbolLabel.Size = new System.Drawing.Size(AppConfig.Get(1116), AppConfig.Get(1120));
            symbolLabel.TabIndex = AppConfig.Get(1124);
            symbolLabel.Text = StringTable.Lookup(1388);
            // 
            // priceLabel
            // 
            priceLabel.AutoSize = AppConfig.Get(1128) != 0;
            priceLabel.Location = new System.Drawing.Point(AppConfig.Get(1132), AppConfig.Get(1136));
            priceLabel.Name = StringTable.Lookup(1411);
            priceLabel.Size = new System.Drawing.Size(AppConfig.Get(1140), AppConfig.Get(1144));
            priceLabel.TabIndex = AppConfig.Get(1148);
            priceLabel.Text = StringTable.Lookup(1424);
            // 
            // logGroupBox
            // 
            logGroupBox.BackColor = Onyx.Get();
            logGroupBox.Controls.Add(logBox);
            logGroupBox.Dock = (DockStyle)AppConfig.Get(1152);
            logGroupBox.ForeColor = Juniper.Get();
            logGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1156), AppConfig.Get(1160));
            logGroupBox.Name = StringTable.Lookup(1441);
            logGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1164), AppConfig.Get(1168));
            logGroupBox.TabIndex = AppConfig.Get(1172);
            logGroupBox.TabStop = AppConfig.Get(1176) != 0;
            logGroupBox.Text = StringTable.Lookup(1460);
            // 
            // logBox
            // 
            logBox.BackColor = Quartz.Get();
            logBox.Dock = (DockStyle)AppConfig.Get(1180);
            logBox.Location = new System.Drawing.Point(AppConfig.Get(1184), AppConfig.Get(1188));
            logBox.Name = StringTable.Lookup(1497);
            logBox.Size = new System.Drawing.Size(AppConfig.Get(1192), AppConfig.Get(1196));
            logBox.TabIndex = AppConfig.Get(1200);
            logBox.Text = "";
            // 
            // leftSplitContainer
            // 
            leftSplitContainer.Dock = (DockStyle)AppConfig.Get(1204);
            leftSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(1208), AppConfig.Get(1212));
            leftSplitContainer.Name = StringTable.Lookup(1522);
            leftSplitContainer.Panel1.Controls.Add(rightSplitContainer);
            leftSplitContainer.Panel2.Controls.Add(ordersSplitContainer);
            leftSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(1216), AppConfig.Get(1220));
            leftSplitContainer.SplitterDistance = AppConfig.Get(1224);
            leftSplitContainer.TabIndex = AppConfig.Get(1228);
            // 
            // rightSplitContainer
            // 
            rightSplitContainer.Dock = (DockStyle)AppConfig.Get(1232);
            rightSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(1236), AppConfig.Get(1240));
            rightSplitContainer.Name = StringTable.Lookup(1553);
            rightSplitContainer.Orientation = (Orientation)AppConfig.Get(1244);
            rightSplitContainer.Panel1.Controls.Add(tradeGroupBox);
            rightSplitContainer.Panel2.Controls.Add(balanceGroupBox);
            rightSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(1248), AppConfig.Get(1252));
            rightSplitContainer.SplitterDistance = AppConfig.Get(1256);
            rightSplitContainer.TabIndex = AppConfig.Get(1260);
            // 
            // tradeGroupBox
            // 
            tradeGroupBox.BackColor = Onyx.Get();
            tradeGroupBox.Controls.Add(balanceGrid);
            tradeGroupBox.Dock = (DockStyle)AppConfig.Get(1264);
            tradeGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1268), (FontStyle)AppConfig.Get(1272), (GraphicsUnit)AppConfig.Get(1276), (byte)AppConfig.Get(1280));
            tradeGroupBox.ForeColor = Cinder.Get();
            tradeGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1284), AppConfig.Get(1288));
            tradeGroupBox.Name = StringTable.Lookup(1584);
            tradeGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1292), AppConfig.Get(1296));
            tradeGroupBox.TabIndex = AppConfig.Get(1300);
            tradeGroupBox.TabStop = AppConfig.Get(1304) != 0;
            tradeGroupBox.Text = StringTable.Lookup(1603);
            // 
            // balanceGrid
            // 
            balanceGrid.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode)AppConfig.Get(1308);
            balanceGrid.BackgroundColor = Quartz.Get();
            balanceGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)AppConfig.Get(1312);
            DataGridViewColumn[] balanceColumns = new DataGridViewColumn[AppConfig.Get(1316)];
            balanceColumns[AppConfig.Get(1320)] = assetColumn;
            balanceColumns[AppConfig.Get(1324)] = isBuyColumn;
            balanceColumns[AppConfig.Get(1328)] = isActiveColumn;
            balanceColumns[AppConfig.Get(1332)] = priceColumn;
            balanceColumns[AppConfig.Get(1336)] = quantityColumn;
            balanceColumns[AppConfig.Get(1340)] = symbolColumn;
            balanceGrid.Columns.AddRange(balanceColumns);
            balanceGrid.Dock = (DockStyle)AppConfig.Get(1344);
            balanceGrid.Location = new System.Drawing.Point(AppConfig.Get(1348), AppConfig.Get(1352));
            balanceGrid.Name = StringTable.Lookup(1636);
            balanceGrid.RowHeadersVisible = AppConfig.Get(1356) != 0;
            balanceGrid.Size = new System.Drawing.Size(AppConfig.Get(1360), AppConfig.Get(1364));
            balanceGrid.TabIndex = AppConfig.Get(1368);
            balanceGrid.CellClick += HandleGridCellClick;
            balanceGrid.UserAddedRow += FormatGridRow;
            // 
            // assetColumn
            // 
            assetColumn.HeaderText = StringTable.Lookup(1663);
            assetColumn.Name = StringTable.Lookup(1672);
            assetColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1372);
            // 
            // isBuyColumn
            // 
            isBuyColumn.HeaderText = StringTable.Lookup(1687);
            isBuyColumn.Name = StringTable.Lookup(1702);
            isBuyColumn.Resizable = (DataGridViewTriState)AppConfig.Get(1376);
            // 
            // isActiveColumn
            // 
            isActiveColumn.HeaderText = StringTable.Lookup(1717);
            isActiveColumn.Name = StringTable.Lookup(1734);
            isActiveColumn.Resizable = (DataGridViewTriState)AppConfig.Get(1380);
            // 
            // priceColumn
            // 
            priceColumn.HeaderText = StringTable.Lookup(1749);
            priceColumn.Name = StringTable.Lookup(1774);
            priceColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1384);
            // 
            // quantityColumn
            // 
            quantityColumn.HeaderText = StringTable.Lookup(1789);
            quantityColumn.Name = StringTable.Lookup(1816);
            quantityColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1388);
            // 
            // symbolColumn
            // 
            symbolColumn.HeaderText = StringTable.Lookup(1831);
            symbolColumn.Name = StringTable.Lookup(1844);
            symbolColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1392);
            // 
            // balanceGroupBox
            // 
            balanceGroupBox.BackColor = Onyx.Get();
            balanceGroupBox.Controls.Add(messageListBox);
            balanceGroupBox.Dock = (DockStyle)AppConfig.Get(1396);
            balanceGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1400), (FontStyle)AppConfig.Get(1404), (GraphicsUnit)AppConfig.Get(1408), (byte)AppConfig.Get(1412));
            balanceGroupBox.ForeColor = Juniper.Get();
            balanceGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1416), AppConfig.Get(1420));
            balanceGroupBox.Name = StringTable.Lookup(1859);
            balanceGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1424), AppConfig.Get(1428));
            balanceGroupBox.TabIndex = AppConfig.Get(1432);
            balanceGroupBox.TabStop = AppConfig.Get(1436) != 0;
            balanceGroupBox.Text = StringTable.Lookup(1878);
            // 
            // messageListBox
            // 
            messageListBox.BackColor = Quartz.Get();
            messageListBox.Dock = (DockStyle)AppConfig.Get(1440);
            messageListBox.FormattingEnabled = AppConfig.Get(1444) != 0;
            messageListBox.ItemHeight = AppConfig.Get(1448);
            messageListBox.Location = new System.Drawing.Point(AppConfig.Get(1452), AppConfig.Get(1456));
            messageListBox.Name = StringTable.Lookup(1901);
            messageListBox.Size = new System.Drawing.Size(AppConfig.Get(1460), AppConfig.Get(1464));
            messageListBox.TabIndex = AppConfig.Get(1468);
            // 
            // ordersSplitContainer
            // 
            ordersSplitContainer.Dock = (DockStyle)AppConfig.Get(1472);
            ordersSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(1476), AppConfig.Get(1480));
            ordersSplitContainer.Name = StringTable.Lookup(1918);
            ordersSplitContainer.Orientation = (Orientation)AppConfig.Get(1484);
            ordersSplitContainer.Panel1.Controls.Add(openOrdersGroupBox);
            ordersSplitContainer.Panel2.Controls.Add(depthGroupBox);
            ordersSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(1488), AppConfig.Get(1492));
            ordersSplitContainer.SplitterDistance = AppConfig.Get(1496);
            ordersSplitContainer.TabIndex = AppConfig.Get(1500);
            // 
            // openOrdersGroupBox
            // 
            openOrdersGroupBox.BackColor = Onyx.Get();
            openOrdersGroupBox.Controls.Add(openOrdersGrid);
            openOrdersGroupBox.Dock = (DockStyle)AppConfig.Get(1504);
            openOrdersGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1508), (FontStyle)AppConfig.Get(1512), (GraphicsUnit)AppConfig.Get(1516), (byte)AppConfig.Get(1520));
            openOrdersGroupBox.ForeColor = Juniper.Get();
            openOrdersGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1524), AppConfig.Get(1528));
            openOrdersGroupBox.Name = StringTable.Lookup(1949);
            openOrdersGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1532), AppConfig.Get(1536));
            openOrdersGroupBox.TabIndex = AppConfig.Get(1540);
            openOrdersGroupBox.TabStop = AppConfig.Get(1544) != 0;
            openOrdersGroupBox.Text = StringTable.Lookup(1968);
            // 
            // openOrdersGrid
            // 
            openOrdersGrid.AllowUserToAddRows = AppConfig.Get(1548) != 0;
            openOrdersGrid.AllowUserToDeleteRows = AppConfig.Get(1552) != 0;
            openOrdersGrid.AllowUserToResizeRows = AppConfig.Get(1556) != 0;
            openOrdersGrid.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode)AppConfig.Get(1560);
            openOrdersGrid.BackgroundColor = Quartz.Get();
            openOrdersGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)AppConfig.Get(1564);
            DataGridViewColumn[] openOrderColumns = new DataGridViewColumn[AppConfig.Get(1568)];
            openOrderColumns[AppConfig.Get(1572)] = statusColumn;
            openOrderColumns[AppConfig.Get(1576)] = orderIdColumn;
            openOrderColumns[AppConfig.Get(1580)] = timeColumn;
            openOrdersGrid.Columns.AddRange(openOrderColumns);
            openOrdersGrid.Dock = (DockStyle)AppConfig.Get(1584);
            openOrdersGrid.EditMode = (DataGridViewEditMode)AppConfig.Get(1588);
            openOrdersGrid.Location = new System.Drawing.Point(AppConfig.Get(1592), AppConfig.Get(1596));
            openOrdersGrid.Name = StringTable.Lookup(1989);
            openOrdersGrid.ReadOnly = AppConfig.Get(1600) != 0;
            openOrdersGrid.RowHeadersVisible = AppConfig.Get(1604) != 0;
            openOrdersGrid.Size = new System.Drawing.Size(AppConfig.Get(1608), AppConfig.Get(1612));
            openOrdersGrid.TabIndex = AppConfig.Get(1616);
            // 
            // statusColumn
            // 
            statusColumn.HeaderText = StringTable.Lookup(1663);
            statusColumn.Name = StringTable.Lookup(2016);
            statusColumn.ReadOnly = AppConfig.Get(1620) != 0;
            statusColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1624);
            // 
            // orderIdColumn
            // 
            orderIdColumn.HeaderText = StringTable.Lookup(2069);
            orderIdColumn.Name = StringTable.Lookup(2076);
            orderIdColumn.ReadOnly = AppConfig.Get(1628) != 0;
            orderIdColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1632);
            // 
            // timeColumn
            // 
            timeColumn.HeaderText = StringTable.Lookup(2129);
            timeColumn.Name = StringTable.Lookup(2136);
            timeColumn.ReadOnly = AppConfig.Get(1636) != 0;
            timeColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1640);
            // 
            // depthGroupBox
            // 
            depthGroupBox.BackColor = Onyx.Get();
            depthGroupBox.Controls.Add(symbolList);
            depthGroupBox.Dock = (DockStyle)AppConfig.Get(1644);
            depthGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1648), (FontStyle)AppConfig.Get(1652), (GraphicsUnit)AppConfig.Get(1656), (byte)AppConfig.Get(1660));
            depthGroupBox.ForeColor = Juniper.Get();
            depthGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1664), AppConfig.Get(1668));
            depthGroupBox.Name = StringTable.Lookup(2189);
            depthGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1672), AppConfig.Get(1676));
            depthGroupBox.TabIndex = AppConfig.Get(1680);
            depthGroupBox.TabStop = AppConfig.Get(1684) != 0;
            depthGroupBox.Text = StringTable.Lookup(2208);
            // 
            // symbolList
            // 
            symbolList.BackColor = Quartz.Get();
            symbolList.Dock = (DockStyle)AppConfig.Get(1688);
            symbolList.FormattingEnabled = AppConfig.Get(1692) != 0;
            symbolList.ItemHeight = AppConfig.Get(1696);
            symbolList.Location = new System.Drawing.Point(AppConfig.Get(1700), AppConfig.Get(1704));
            symbolList.Name = StringTable.Lookup(2225);
            symbolList.Size = new System.Drawing.Size(AppConfig.Get(1708), AppConfig.Get(1712));
            symbolList.TabIndex = AppConfig.Get(1716);
            // 
            // refreshTimer
            // 
            refreshTimer.Interval = AppConfig.Get(1720);
            refreshTimer.Tick += FilterPrices;
            // 
            // pollTimer
            // 
            pollTimer.Interval = AppConfig.Get(1724);
            pollTimer.Tick += StartQuoteThread;
            // 
            // reconnectTimer
            // 
            reconnectTimer.Interval = AppConfig.Get(1728);
            reconnectTimer.Tick += OnReconnectTimerTick;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(AppConfig.GetSingle(1732), AppConfig.GetSingle(1736));
            AutoScaleMode = (AutoScaleMode)AppConfig.Get(1740);
            ClientSize = new System.Drawing.Size(AppConfig.Get(1744), AppConfig.Get(1748));
            Controls.Add(mainSplitContainer);
            Icon = ((System.Drawing.Icon)resources.GetObject(StringTable.Lookup(2242)));
            Name = StringTable.Lookup(2263);
            StartPosition = (FormStartPosition)AppConfig.Get(1752);
            Text = StringTable.Lookup(2274);
            Load += OnFormLoad;
            mainSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1756) != 0);
            mainSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1760) != 0);
            ((ISupportInitialize)mainSplitContainer).EndInit();
            mainSplitContainer.ResumeLayout(AppConfig.Get(1764) != 0);
            bottomSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1768) != 0);
            bottomSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1772) != 0);
            ((ISupportInitialize)bottomSplitContainer).EndInit();
            bottomSplitContainer.ResumeLayout(AppConfig.Get(1776) != 0);
            connectionGroupBox.ResumeLayout(AppConfig.Get(1780) != 0);
            connectionGroupBox.PerformLayout();
            logGroupBox.ResumeLayout(AppConfig.Get(1784) != 0);
            leftSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1788) != 0);
            leftSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1792) != 0);
            ((ISupportInitialize)leftSplitContainer).EndInit();
            leftSplitContainer.ResumeLayout(AppConfig.Get(1796) != 0);
            rightSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1800) != 0);
            rightSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1804) != 0);
            ((ISupportInitialize)rightSplitContainer).EndInit();
            rightSplitContainer.ResumeLayout(AppConfig.Get(1808) != 0);
            tradeGroupBox.ResumeLayout(AppConfig.Get(1812) != 0);
            ((ISupportInitialize)balanceGrid).EndInit();
            balanceGroupBox.ResumeLayout(AppConfig.Get(1816) != 0);
            ordersSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1820) != 0);
            ordersSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1824) != 0);
            ((ISupportInitialize)ordersSplitContainer).EndInit();
            ordersSplitContainer.ResumeLayout(AppConfig.Get(1828) != 0);
            openOrdersGroupBox.ResumeLayout(AppConfig.Get(1832) != 0);
            ((ISupportInitialize)openOrdersGrid).EndInit();
            depthGroupBox.ResumeLayout(AppConfig.Get(1836) != 0);
            ResumeLayout(AppConfig.Get(1840) != 0);
        }
    }
}

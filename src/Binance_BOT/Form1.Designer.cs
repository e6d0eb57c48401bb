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
            saveButton = new Button();
            loadButton = new Button();
            apiKeyTextBox = new TextBox();
            secretTextBox = new TextBox();
            apiKeyLabel = new Label();
            secretLabel = new Label();
            logGroupBox = new GroupBox();
            logBox = new RichTextBox();
            leftSplitContainer = new SplitContainer();
            rightSplitContainer = new SplitContainer();
            tradeGroupBox = new GroupBox();
            tradeGrid = new DataGridView();
            pairColumn = new DataGridViewTextBoxColumn();
            isBuyColumn = new DataGridViewCheckBoxColumn();
            isActiveColumn = new DataGridViewCheckBoxColumn();
            priceColumn = new DataGridViewTextBoxColumn();
            quantityColumn = new DataGridViewTextBoxColumn();
            noteColumn = new DataGridViewTextBoxColumn();
            bookGroupBox = new GroupBox();
            bookListBox = new ListBox();
            ordersSplitContainer = new SplitContainer();
            openOrdersGroupBox = new GroupBox();
            openOrdersGrid = new DataGridView();
            orderSymbolColumn = new DataGridViewTextBoxColumn();
            orderIdColumn = new DataGridViewTextBoxColumn();
            orderPriceColumn = new DataGridViewTextBoxColumn();
            quotesGroupBox = new GroupBox();
            quotesListBox = new ListBox();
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
            ((ISupportInitialize)tradeGrid).BeginInit();
            bookGroupBox.SuspendLayout();
            ((ISupportInitialize)ordersSplitContainer).BeginInit();
            ordersSplitContainer.Panel1.SuspendLayout();
            ordersSplitContainer.Panel2.SuspendLayout();
            ordersSplitContainer.SuspendLayout();
            openOrdersGroupBox.SuspendLayout();
            ((ISupportInitialize)openOrdersGrid).BeginInit();
            quotesGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.BackColor = PanelColor.Get();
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
            connectionGroupBox.BackColor = PanelColor.Get();
            connectionGroupBox.Controls.Add(cancelButton);
            connectionGroupBox.Controls.Add(startButton);
            connectionGroupBox.Controls.Add(saveButton);
            connectionGroupBox.Controls.Add(loadButton);
            connectionGroupBox.Controls.Add(apiKeyTextBox);
            connectionGroupBox.Controls.Add(secretTextBox);
            connectionGroupBox.Controls.Add(apiKeyLabel);
            connectionGroupBox.Controls.Add(secretLabel);
            connectionGroupBox.Dock = (DockStyle)AppConfig.Get(852);
            connectionGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(856), (FontStyle)AppConfig.Get(860), (GraphicsUnit)AppConfig.Get(864), (byte)AppConfig.Get(868));
            connectionGroupBox.ForeColor = CaptionColor.Get();
            connectionGroupBox.Location = new System.Drawing.Point(AppConfig.Get(872), AppConfig.Get(876));
            connectionGroupBox.Name = StringTable.Lookup(1113);
            connectionGroupBox.Size = new System.Drawing.Size(AppConfig.Get(880), AppConfig.Get(884));
            connectionGroupBox.TabIndex = AppConfig.Get(888);
            connectionGroupBox.TabStop = AppConfig.Get(892) != 0;
            connectionGroupBox.Text = StringTable.Lookup(1132);
            // 
            // cancelButton
            // 
            cancelButton.BackColor = FieldColor.Get();
            cancelButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(896), (FontStyle)AppConfig.Get(900), (GraphicsUnit)AppConfig.Get(904), (byte)AppConfig.Get(908));
            cancelButton.ForeColor = PanelColor.Get();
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
            startButton.BackColor = FieldColor.Get();
            startButton.Enabled = AppConfig.Get(936) != 0;
            startButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(940), (FontStyle)AppConfig.Get(944), (GraphicsUnit)AppConfig.Get(948), (byte)AppConfig.Get(952));
            startButton.ForeColor = PanelColor.Get();
            startButton.Location = new System.Drawing.Point(AppConfig.Get(956), AppConfig.Get(960));
            startButton.Name = StringTable.Lookup(1203);
            startButton.Size = new System.Drawing.Size(AppConfig.Get(964), AppConfig.Get(968));
            startButton.TabIndex = AppConfig.Get(972);
            startButton.Text = StringTable.Lookup(1218);
            startButton.UseVisualStyleBackColor = AppConfig.Get(976) != 0;
            startButton.Click += OnStartClickAsync;
            // 
            // saveButton
            // 
            saveButton.BackColor = FieldColor.Get();
            saveButton.Enabled = AppConfig.Get(980) != 0;
            saveButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(984), (FontStyle)AppConfig.Get(988), (GraphicsUnit)AppConfig.Get(992), (byte)AppConfig.Get(996));
            saveButton.ForeColor = PanelColor.Get();
            saveButton.Location = new System.Drawing.Point(AppConfig.Get(1000), AppConfig.Get(1004));
            saveButton.Name = StringTable.Lookup(1253);
            saveButton.Size = new System.Drawing.Size(AppConfig.Get(1008), AppConfig.Get(1012));
            saveButton.TabIndex = AppConfig.Get(1016);
            saveButton.Text = StringTable.Lookup(1268);
            saveButton.UseVisualStyleBackColor = AppConfig.Get(1020) != 0;
            saveButton.Click += OnSaveData;
            // 
            // loadButton
            // 
            loadButton.BackColor = FieldColor.Get();
            loadButton.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1024), (FontStyle)AppConfig.Get(1028), (GraphicsUnit)AppConfig.Get(1032), (byte)AppConfig.Get(1036));
            loadButton.ForeColor = PanelColor.Get();
            loadButton.Location = new System.Drawing.Point(AppConfig.Get(1040), AppConfig.Get(1044));
            loadButton.Name = StringTable.Lookup(1287);
            loadButton.Size = new System.Drawing.Size(AppConfig.Get(1048), AppConfig.Get(1052));
            loadButton.TabIndex = AppConfig.Get(1056);
            loadButton.Text = StringTable.Lookup(1302);
            loadButton.UseVisualStyleBackColor = AppConfig.Get(1060) != 0;
            loadButton.Click += OnLoadDataAsync;
            // 
            // apiKeyTextBox
            // 
            apiKeyTextBox.Location = new System.Drawing.Point(AppConfig.Get(1064), AppConfig.Get(1068));
            apiKeyTextBox.Name = StringTable.Lookup(1341);
            apiKeyTextBox.Size = new System.Drawing.Size(AppConfig.Get(1072), AppConfig.Get(1076));
            apiKeyTextBox.TabIndex = AppConfig.Get(1080);
            // 
            // secretTextBox
            // 
            secretTextBox.Location = new System.Drawing.Point(AppConfig.Get(1084), AppConfig.Get(1088));
            secretTextBox.Name = StringTable.Lookup(1358);
            secretTextBox.Size = new System.Drawing.Size(AppConfig.Get(1092), AppConfig.Get(1096));
            secretTextBox.TabIndex = AppConfig.Get(1100);
            // 
            // apiKeyLabel
            // 
            apiKeyLabel.AutoSize = AppConfig.Get(1104) != 0;
            apiKeyLabel.Location = new System.Drawing.Point(AppConfig.Get(1108), AppConfig.Get(1112));
            apiKeyLabel.Name = StringTable.Lookup(1375);
            apiKeyLabel.Size = new System.Drawing.Size(AppConfig.Get(1116), AppConfig.Get(1120));
            apiKeyLabel.TabIndex = AppConfig.Get(1124);
            apiKeyLabel.Text = StringTable.Lookup(1388);
            // 
            // secretLabel
            // 
            secretLabel.AutoSize = AppConfig.Get(1128) != 0;
            secretLabel.Location = new System.Drawing.Point(AppConfig.Get(1132), AppConfig.Get(1136));
            secretLabel.Name = StringTable.Lookup(1411);
            secretLabel.Size = new System.Drawing.Size(AppConfig.Get(1140), AppConfig.Get(1144));
            secretLabel.TabIndex = AppConfig.Get(1148);
            secretLabel.Text = StringTable.Lookup(1424);
            // 
            // logGroupBox
            // 
            logGroupBox.BackColor = PanelColor.Get();
            logGroupBox.Controls.Add(logBox);
            logGroupBox.Dock = (DockStyle)AppConfig.Get(1152);
            logGroupBox.ForeColor = CaptionColor.Get();
            logGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1156), AppConfig.Get(1160));
            logGroupBox.Name = StringTable.Lookup(1441);
            logGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1164), AppConfig.Get(1168));
            logGroupBox.TabIndex = AppConfig.Get(1172);
            logGroupBox.TabStop = AppConfig.Get(1176) != 0;
            logGroupBox.Text = StringTable.Lookup(1460);
            // 
            // logBox
            // 
            logBox.BackColor = FieldColor.Get();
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
            rightSplitContainer.Panel2.Controls.Add(bookGroupBox);
            rightSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(1248), AppConfig.Get(1252));
            rightSplitContainer.SplitterDistance = AppConfig.Get(1256);
            rightSplitContainer.TabIndex = AppConfig.Get(1260);
            // 
            // tradeGroupBox
            // 
            tradeGroupBox.BackColor = PanelColor.Get();
            tradeGroupBox.Controls.Add(tradeGrid);
            tradeGroupBox.Dock = (DockStyle)AppConfig.Get(1264);
            tradeGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1268), (FontStyle)AppConfig.Get(1272), (GraphicsUnit)AppConfig.Get(1276), (byte)AppConfig.Get(1280));
            tradeGroupBox.ForeColor = TradeCaptionColor.Get();
            tradeGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1284), AppConfig.Get(1288));
            tradeGroupBox.Name = StringTable.Lookup(1584);
            tradeGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1292), AppConfig.Get(1296));
            tradeGroupBox.TabIndex = AppConfig.Get(1300);
            tradeGroupBox.TabStop = AppConfig.Get(1304) != 0;
            tradeGroupBox.Text = StringTable.Lookup(1603);
            // 
            // tradeGrid
            // 
            tradeGrid.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode)AppConfig.Get(1308);
            tradeGrid.BackgroundColor = FieldColor.Get();
            tradeGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)AppConfig.Get(1312);
            DataGridViewColumn[] tradeColumns = new DataGridViewColumn[AppConfig.Get(1316)];
            tradeColumns[AppConfig.Get(1320)] = pairColumn;
            tradeColumns[AppConfig.Get(1324)] = isBuyColumn;
            tradeColumns[AppConfig.Get(1328)] = isActiveColumn;
            tradeColumns[AppConfig.Get(1332)] = priceColumn;
            tradeColumns[AppConfig.Get(1336)] = quantityColumn;
            tradeColumns[AppConfig.Get(1340)] = noteColumn;
            tradeGrid.Columns.AddRange(tradeColumns);
            tradeGrid.Dock = (DockStyle)AppConfig.Get(1344);
            tradeGrid.Location = new System.Drawing.Point(AppConfig.Get(1348), AppConfig.Get(1352));
            tradeGrid.Name = StringTable.Lookup(1636);
            tradeGrid.RowHeadersVisible = AppConfig.Get(1356) != 0;
            tradeGrid.Size = new System.Drawing.Size(AppConfig.Get(1360), AppConfig.Get(1364));
            tradeGrid.TabIndex = AppConfig.Get(1368);
            tradeGrid.CellClick += HandleGridCellClick;
            tradeGrid.UserAddedRow += FormatGridRow;
            // 
            // pairColumn
            // 
            pairColumn.HeaderText = StringTable.Lookup(1663);
            pairColumn.Name = StringTable.Lookup(1672);
            pairColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1372);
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
            // noteColumn
            // 
            noteColumn.HeaderText = StringTable.Lookup(1831);
            noteColumn.Name = StringTable.Lookup(1844);
            noteColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1392);
            // 
            // bookGroupBox
            // 
            bookGroupBox.BackColor = PanelColor.Get();
            bookGroupBox.Controls.Add(bookListBox);
            bookGroupBox.Dock = (DockStyle)AppConfig.Get(1396);
            bookGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1400), (FontStyle)AppConfig.Get(1404), (GraphicsUnit)AppConfig.Get(1408), (byte)AppConfig.Get(1412));
            bookGroupBox.ForeColor = CaptionColor.Get();
            bookGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1416), AppConfig.Get(1420));
            bookGroupBox.Name = StringTable.Lookup(1859);
            bookGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1424), AppConfig.Get(1428));
            bookGroupBox.TabIndex = AppConfig.Get(1432);
            bookGroupBox.TabStop = AppConfig.Get(1436) != 0;
            bookGroupBox.Text = StringTable.Lookup(1878);
            // 
            // bookListBox
            // 
            bookListBox.BackColor = FieldColor.Get();
            bookListBox.Dock = (DockStyle)AppConfig.Get(1440);
            bookListBox.FormattingEnabled = AppConfig.Get(1444) != 0;
            bookListBox.ItemHeight = AppConfig.Get(1448);
            bookListBox.Location = new System.Drawing.Point(AppConfig.Get(1452), AppConfig.Get(1456));
            bookListBox.Name = StringTable.Lookup(1901);
            bookListBox.Size = new System.Drawing.Size(AppConfig.Get(1460), AppConfig.Get(1464));
            bookListBox.TabIndex = AppConfig.Get(1468);
            // 
            // ordersSplitContainer
            // 
            ordersSplitContainer.Dock = (DockStyle)AppConfig.Get(1472);
            ordersSplitContainer.Location = new System.Drawing.Point(AppConfig.Get(1476), AppConfig.Get(1480));
            ordersSplitContainer.Name = StringTable.Lookup(1918);
            ordersSplitContainer.Orientation = (Orientation)AppConfig.Get(1484);
            ordersSplitContainer.Panel1.Controls.Add(openOrdersGroupBox);
            ordersSplitContainer.Panel2.Controls.Add(quotesGroupBox);
            ordersSplitContainer.Size = new System.Drawing.Size(AppConfig.Get(1488), AppConfig.Get(1492));
            ordersSplitContainer.SplitterDistance = AppConfig.Get(1496);
            ordersSplitContainer.TabIndex = AppConfig.Get(1500);
            // 
            // openOrdersGroupBox
            // 
            openOrdersGroupBox.BackColor = PanelColor.Get();
            openOrdersGroupBox.Controls.Add(openOrdersGrid);
            openOrdersGroupBox.Dock = (DockStyle)AppConfig.Get(1504);
            openOrdersGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1508), (FontStyle)AppConfig.Get(1512), (GraphicsUnit)AppConfig.Get(1516), (byte)AppConfig.Get(1520));
            openOrdersGroupBox.ForeColor = CaptionColor.Get();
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
            openOrdersGrid.BackgroundColor = FieldColor.Get();
            openOrdersGrid.ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)AppConfig.Get(1564);
            DataGridViewColumn[] openOrderColumns = new DataGridViewColumn[AppConfig.Get(1568)];
            openOrderColumns[AppConfig.Get(1572)] = orderSymbolColumn;
            openOrderColumns[AppConfig.Get(1576)] = orderIdColumn;
            openOrderColumns[AppConfig.Get(1580)] = orderPriceColumn;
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
            // orderSymbolColumn
            // 
            orderSymbolColumn.HeaderText = StringTable.Lookup(1663);
            orderSymbolColumn.Name = StringTable.Lookup(2016);
            orderSymbolColumn.ReadOnly = AppConfig.Get(1620) != 0;
            orderSymbolColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1624);
            // 
            // orderIdColumn
            // 
            orderIdColumn.HeaderText = StringTable.Lookup(2069);
            orderIdColumn.Name = StringTable.Lookup(2076);
            orderIdColumn.ReadOnly = AppConfig.Get(1628) != 0;
            orderIdColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1632);
            // 
            // orderPriceColumn
            // 
            orderPriceColumn.HeaderText = StringTable.Lookup(2129);
            orderPriceColumn.Name = StringTable.Lookup(2136);
            orderPriceColumn.ReadOnly = AppConfig.Get(1636) != 0;
            orderPriceColumn.SortMode = (DataGridViewColumnSortMode)AppConfig.Get(1640);
            // 
            // quotesGroupBox
            // 
            quotesGroupBox.BackColor = PanelColor.Get();
            quotesGroupBox.Controls.Add(quotesListBox);
            quotesGroupBox.Dock = (DockStyle)AppConfig.Get(1644);
            quotesGroupBox.Font = new System.Drawing.Font(StringTable.Lookup(1072), AppConfig.GetSingle(1648), (FontStyle)AppConfig.Get(1652), (GraphicsUnit)AppConfig.Get(1656), (byte)AppConfig.Get(1660));
            quotesGroupBox.ForeColor = CaptionColor.Get();
            quotesGroupBox.Location = new System.Drawing.Point(AppConfig.Get(1664), AppConfig.Get(1668));
            quotesGroupBox.Name = StringTable.Lookup(2189);
            quotesGroupBox.Size = new System.Drawing.Size(AppConfig.Get(1672), AppConfig.Get(1676));
            quotesGroupBox.TabIndex = AppConfig.Get(1680);
            quotesGroupBox.TabStop = AppConfig.Get(1684) != 0;
            quotesGroupBox.Text = StringTable.Lookup(2208);
            // 
            // quotesListBox
            // 
            quotesListBox.BackColor = FieldColor.Get();
            quotesListBox.Dock = (DockStyle)AppConfig.Get(1688);
            quotesListBox.FormattingEnabled = AppConfig.Get(1692) != 0;
            quotesListBox.ItemHeight = AppConfig.Get(1696);
            quotesListBox.Location = new System.Drawing.Point(AppConfig.Get(1700), AppConfig.Get(1704));
            quotesListBox.Name = StringTable.Lookup(2225);
            quotesListBox.Size = new System.Drawing.Size(AppConfig.Get(1708), AppConfig.Get(1712));
            quotesListBox.TabIndex = AppConfig.Get(1716);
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
            ((ISupportInitialize)tradeGrid).EndInit();
            bookGroupBox.ResumeLayout(AppConfig.Get(1816) != 0);
            ordersSplitContainer.Panel1.ResumeLayout(AppConfig.Get(1820) != 0);
            ordersSplitContainer.Panel2.ResumeLayout(AppConfig.Get(1824) != 0);
            ((ISupportInitialize)ordersSplitContainer).EndInit();
            ordersSplitContainer.ResumeLayout(AppConfig.Get(1828) != 0);
            openOrdersGroupBox.ResumeLayout(AppConfig.Get(1832) != 0);
            ((ISupportInitialize)openOrdersGrid).EndInit();
            quotesGroupBox.ResumeLayout(AppConfig.Get(1836) != 0);
            ResumeLayout(AppConfig.Get(1840) != 0);
        }
    }
}

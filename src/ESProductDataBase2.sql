-- プロダクトデータベース スキーマ (ESProductDataBase2.ECProductDataBase2 が読む表と列、行なし)
-- 作成: sqlite3 ESProductDataBase2.db < ESProductDataBase2.sql
-- 列の宣言型が問い合わせ結果の型になる: INT Int32, BIGINT Int64, BOOLEAN Boolean, DOUBLE Double, FLOAT Single, TEXT String, BLOB byte[]
-- Language 列を持つ表は言語ごとに行を持ち、SetLanguage で選んだ言語の行が返る。

-- 区分定義 Type: 1 CPUシリーズ, 2 構築種別, 3 デバイス種別, 4 メモリ種別, 5 ケーブル種別, 6 ベース種別,
--               7 入力電源種別, 8 ファンクション種別, 9 命令種別, 10 データ種別, 11 データタイプ, 12 サーバ
CREATE TABLE Define (
    Type                INT NOT NULL,
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (Type, ID, Language)
);

CREATE TABLE Cpu (
    ID                  INT PRIMARY KEY,
    Name                TEXT NOT NULL DEFAULT '',
    CpuSeriesID         INT NOT NULL DEFAULT 0,
    BuildingTypeID      INT NOT NULL DEFAULT 0,
    IOPoints            INT NOT NULL DEFAULT 0,
    ProgramCapacity     INT NOT NULL DEFAULT 0,
    ProgramCount        INT NOT NULL DEFAULT 0,
    ExtensionMaxCount   INT NOT NULL DEFAULT 0,
    LabelMaxLength      INT NOT NULL DEFAULT 0,
    CommentMaxLength    INT NOT NULL DEFAULT 0
);

CREATE TABLE CpuDrive (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Device (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    Title               TEXT NOT NULL DEFAULT '',
    Code                INT NOT NULL DEFAULT 0,
    ExtCode             INT NOT NULL DEFAULT 0,
    DeviceTypeID        INT NOT NULL DEFAULT 0,
    BitWidth            INT NOT NULL DEFAULT 0,
    NumericalScale      INT NOT NULL DEFAULT 0,
    StartPoint          BIGINT NOT NULL DEFAULT 0,
    Points              BIGINT NOT NULL DEFAULT 0,
    ConstStartPoint     DOUBLE NOT NULL DEFAULT 0,
    ConstPoints         DOUBLE NOT NULL DEFAULT 0,
    MaxPoints           BIGINT NOT NULL DEFAULT 0,
    CommentAddition     BOOLEAN NOT NULL DEFAULT 0,
    IndexAddition       BOOLEAN NOT NULL DEFAULT 0,
    Indirect            BOOLEAN NOT NULL DEFAULT 0,
    StatusLatch         BOOLEAN NOT NULL DEFAULT 0,
    SamplingTrace       BOOLEAN NOT NULL DEFAULT 0,
    Monitor             BOOLEAN NOT NULL DEFAULT 0,
    Test                BOOLEAN NOT NULL DEFAULT 0,
    DeviceMemory        BOOLEAN NOT NULL DEFAULT 0,
    InitialValue        BOOLEAN NOT NULL DEFAULT 0,
    SwitchList          BOOLEAN NOT NULL DEFAULT 0,
    CoilList            BOOLEAN NOT NULL DEFAULT 0,
    DeviceList          BOOLEAN NOT NULL DEFAULT 0,
    ModifyPoints        BOOLEAN NOT NULL DEFAULT 0,
    Extension           BOOLEAN NOT NULL DEFAULT 0,
    BitDesignation      BOOLEAN NOT NULL DEFAULT 0,
    DigitDesignation    BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE SpDeviceComment (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    DeviceTypeID        INT NOT NULL DEFAULT 0,
    Comment             TEXT NOT NULL DEFAULT ''
);

CREATE TABLE DefaultParameter (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    Data                BLOB NOT NULL DEFAULT x''
);

-- 命令: InstructionType は 'LD', 'IL', 'SFC_Step', 'SFC_Tran'。LD, IL, SFCStep, SFCTran は 1 が使用可
CREATE TABLE Instruction (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    Title               TEXT NOT NULL DEFAULT '',
    InstKindID          INT NOT NULL DEFAULT 0,
    InstClassID         INT NOT NULL DEFAULT 0,
    DetailClassID       INT NOT NULL DEFAULT 0,
    ValidOperandCount   INT NOT NULL DEFAULT 0,
    Pulse               BOOLEAN NOT NULL DEFAULT 0,
    Comment             TEXT NOT NULL DEFAULT '',
    ClassCode           INT NOT NULL DEFAULT 0,
    InstCode            INT NOT NULL DEFAULT 0,
    CircuitSign         INT NOT NULL DEFAULT 0,
    InstructionType     TEXT NOT NULL DEFAULT '',
    LD                  INT NOT NULL DEFAULT 0,
    IL                  INT NOT NULL DEFAULT 0,
    SFCStep             INT NOT NULL DEFAULT 0,
    SFCTran             INT NOT NULL DEFAULT 0
);

CREATE TABLE InstructionClass (
    CpuID               INT NOT NULL DEFAULT 0,
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (CpuID, ID, Language)
);

CREATE TABLE DetailClass (
    CpuID               INT NOT NULL DEFAULT 0,
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (CpuID, ID, Language)
);

CREATE TABLE InstructionArg (
    ID                  INT PRIMARY KEY,
    InstructionID       INT NOT NULL DEFAULT 0,
    ArgNumber           INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    DataKindID          INT NOT NULL DEFAULT 0,
    DataTypeID          INT NOT NULL DEFAULT 0
);

CREATE TABLE InstructionArgDevice (
    InstructionArgID    INT NOT NULL,
    DeviceID            INT NOT NULL,
    PRIMARY KEY (InstructionArgID, DeviceID)
);

-- 接続経路: ConnectIF はCPUシリーズ名ごとの PC 側と PLC 側インターフェースの組
CREATE TABLE PcIF (
    ID                  INT PRIMARY KEY,
    Name                TEXT NOT NULL DEFAULT ''
);

CREATE TABLE PlcIF (
    ID                  INT PRIMARY KEY,
    Name                TEXT NOT NULL DEFAULT ''
);

CREATE TABLE ConnectIF (
    CpuSeries           TEXT NOT NULL,
    ID                  INT NOT NULL,
    Name                TEXT NOT NULL DEFAULT '',
    PcIFID              INT NOT NULL DEFAULT 0,
    PlcIFID             INT NOT NULL DEFAULT 0,
    PRIMARY KEY (CpuSeries, ID)
);

CREATE TABLE SingleNetwork (
    ConnectIFID         INT NOT NULL,
    CpuSeriesID         INT NOT NULL,
    ID                  INT NOT NULL,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ConnectIFID, CpuSeriesID, ID)
);

CREATE TABLE MixedNetwork (
    ConnectIFID         INT NOT NULL,
    CpuSeriesID         INT NOT NULL,
    ID                  INT NOT NULL,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ConnectIFID, CpuSeriesID, ID)
);

CREATE TABLE OtherStation (
    ConnectIFID         INT NOT NULL,
    CpuSeriesID         INT NOT NULL,
    ViaNetworkID        INT NOT NULL,
    ID                  INT NOT NULL,
    Name                TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ConnectIFID, CpuSeriesID, ViaNetworkID, ID)
);

CREATE TABLE CpuError (
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    CpuID               INT NOT NULL DEFAULT 0,
    Code                INT NOT NULL DEFAULT 0,
    Title               TEXT NOT NULL DEFAULT '',
    Message             TEXT NOT NULL DEFAULT '',
    Recover             TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ID, Language)
);

CREATE TABLE SpUnitError (
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    SpUnitID            INT NOT NULL DEFAULT 0,
    Code                INT NOT NULL DEFAULT 0,
    Title               TEXT NOT NULL DEFAULT '',
    Message             TEXT NOT NULL DEFAULT '',
    Recover             TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ID, Language)
);

CREATE TABLE ServerError (
    ID                  INT NOT NULL,
    Language            INT NOT NULL DEFAULT 0,
    ServerID            INT NOT NULL DEFAULT 0,
    Code                INT NOT NULL DEFAULT 0,
    Class               INT NOT NULL DEFAULT 0,
    MacroName           TEXT NOT NULL DEFAULT '',
    Message             TEXT NOT NULL DEFAULT '',
    Recover             TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ID, Language)
);

CREATE TABLE Memory (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    MemoryTypeID        INT NOT NULL DEFAULT 0,
    RamSize             INT NOT NULL DEFAULT 0,
    RomSize             INT NOT NULL DEFAULT 0,
    RamFileSize         INT NOT NULL DEFAULT 0,
    RomFileSize         INT NOT NULL DEFAULT 0
);

CREATE TABLE Cable (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    CableTypeID         INT NOT NULL DEFAULT 0,
    Length              INT NOT NULL DEFAULT 0
);

CREATE TABLE Base (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    BaseTypeID          INT NOT NULL DEFAULT 0,
    BuildingTypeID      INT NOT NULL DEFAULT 0,
    Extension           BOOLEAN NOT NULL DEFAULT 0,
    UnitCount           INT NOT NULL DEFAULT 0
);

CREATE TABLE Power (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    InputElectricTypeID INT NOT NULL DEFAULT 0,
    Current5V           FLOAT NOT NULL DEFAULT 0,
    Current24V          FLOAT NOT NULL DEFAULT 0
);

CREATE TABLE SpUnit (
    ID                  INT PRIMARY KEY,
    CpuID               INT NOT NULL DEFAULT 0,
    Name                TEXT NOT NULL DEFAULT '',
    BuildingTypeID      INT NOT NULL DEFAULT 0,
    FunctionTypeID      INT NOT NULL DEFAULT 0,
    Points              INT NOT NULL DEFAULT 0,
    Slots               INT NOT NULL DEFAULT 0,
    VacantSlotPos       INT NOT NULL DEFAULT 0,
    VacantSlotPoints    INT NOT NULL DEFAULT 0,
    ProperCode          INT NOT NULL DEFAULT 0,
    CorrProperCode      INT NOT NULL DEFAULT 0,
    SampleAxis          INT NOT NULL DEFAULT 0
);

CREATE TABLE IOComment (
    ID                  INT PRIMARY KEY,
    SpUnitID            INT NOT NULL DEFAULT 0,
    DeviceSymbol        TEXT NOT NULL DEFAULT '',
    DeviceNumber        INT NOT NULL DEFAULT 0,
    Comment             TEXT NOT NULL DEFAULT '',
    DeviceEnable        BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE MemoryComment (
    ID                  INT PRIMARY KEY,
    SpUnitID            INT NOT NULL DEFAULT 0,
    ParentID            INT NOT NULL DEFAULT 0,
    EndFlag             BOOLEAN NOT NULL DEFAULT 0,
    ConstantID          INT NOT NULL DEFAULT 0,
    Count               INT NOT NULL DEFAULT 0,
    OffsetValue         INT NOT NULL DEFAULT 0,
    InitValue           INT NOT NULL DEFAULT 0,
    AddressWord         INT NOT NULL DEFAULT 0,
    AddressBit          INT NOT NULL DEFAULT 0,
    Length              INT NOT NULL DEFAULT 0,
    Comment             TEXT NOT NULL DEFAULT '',
    Content             TEXT NOT NULL DEFAULT ''
);

CREATE TABLE SwitchComment (
    ID                  INT PRIMARY KEY,
    SpUnitID            INT NOT NULL DEFAULT 0,
    EndFlag             BOOLEAN NOT NULL DEFAULT 0,
    ConstantID          INT NOT NULL DEFAULT 0,
    InitValue           INT NOT NULL DEFAULT 0,
    SwitchNo            INT NOT NULL DEFAULT 0,
    SwitchBitNo         INT NOT NULL DEFAULT 0,
    Length              INT NOT NULL DEFAULT 0,
    Comment             TEXT NOT NULL DEFAULT ''
);

CREATE TABLE SpUnitSampleComment (
    ID                  INT PRIMARY KEY,
    SpUnitID            INT NOT NULL DEFAULT 0,
    Enable              BOOLEAN NOT NULL DEFAULT 0,
    AxisRepeat          BOOLEAN NOT NULL DEFAULT 0,
    ConstantID          INT NOT NULL DEFAULT 0,
    Count               INT NOT NULL DEFAULT 0,
    OffsetValue         INT NOT NULL DEFAULT 0,
    DeviceNo            INT NOT NULL DEFAULT 0,
    AddressBit          INT NOT NULL DEFAULT 0,
    AxisOffset          INT NOT NULL DEFAULT 0,
    DeviceName          TEXT NOT NULL DEFAULT '',
    Comment             TEXT NOT NULL DEFAULT ''
);

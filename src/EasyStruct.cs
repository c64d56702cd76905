/*
 * Declares the managed counterparts of fixed-layout records that cross a COM/native boundary: user
 * and workspace entries, plus equipment-database rows for bases, cables, CPUs, default parameters,
 * devices, errors, ID tables, instructions and their arguments, comments, memory, power supplies,
 * server errors, special units and switches. Every struct uses sequential layout with Pack = 1, so
 * each field starts immediately after the previous one. Their native offsets therefore depend only
 * on field order and field size. Strings go across as BSTR pointers, so a struct's size differs
 * between 32-bit and 64-bit processes. bool fields travel as 4-byte Win32 BOOL values, and byte
 * arrays go as fixed-length inline buffers. Each struct carries a GUID attribute that gives it its
 * identity when the type is used through COM.
 */
using System;
using System.Runtime.InteropServices;
using General.GX;
namespace EasysocketUni
{
	#region ユーザ・ワークスペース情報Stracture、Interface

/// <summary>
/// Field order and the Pack = 1 layout define the native record, so reordering, inserting or
/// retyping a field shifts every later offset. Size traced from the fields: 4 (lID) + BSTR pointer
/// + 4 (bool as BOOL) + 4 + 32 (inline password) gives 48 bytes in a 32-bit process and 52 in a
/// 64-bit one.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("E0338EE2-0425-4cac-9153-71492E368559")]
public struct STDBUSER
{
	/// <summary>
	/// Placed first, so the ID sits at offset 0 of the native record.
	/// </summary>
	public Int32 lID;		// ユーザID
    [MarshalAs(UnmanagedType.BStr)]
	public string bstrUserName;	// ユーザ名(30文字まで)
	/// <summary>
	/// Marshaled as a 4-byte BOOL, so any nonzero native value, including the -1 above, reads as
	/// true and 0 as false. When the struct is marshaled back out, true is written as 1 and false
	/// as 0.
	/// </summary>
	public bool bScrapFlag;		// スクラップフラグ( -1:scrap、0:normal )
	public Int32 lSecuritylevelID;		// セキュリティレベル
	/// <summary>
	/// The native record holds exactly 32 password bytes inline, not a pointer. The managed array
	/// should be allocated with 32 elements before the struct is marshaled out, because a shorter
	/// embedded array cannot be marshaled at the declared length.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
	public byte[] /*unsigned char*/ucPassword;	// パスワード
};

/// <summary>
/// With Pack = 1 the layout is 4 (lID) + BSTR pointer + 4 (lCreateDate). That is 12 bytes in a
/// 32-bit process and 16 in a 64-bit one.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("5C95BDFC-8C19-403a-AD50-FE9CD7D08C18")]
public struct STDBWORKSPACE
{
	public Int32 lID;	// ワークスペースID
    [MarshalAs(UnmanagedType.BStr)]
    public string bstrWorkspaceName;	// スペース名(30文字まで)
	/// <summary>
	/// A plain 32-bit integer, so it is marshaled as-is with no date conversion.
	/// </summary>
	public Int32 lCreateDate;	// 作成日付
};
	#endregion

	#region ESSTDBBASE Struct

// STESSTDBBASERECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("58E6D706-082C-4088-8AB9-0DA0CC952353")]
public struct STESSTDBBASERECORD
{
    /// <summary>
    /// Each BStr field is a pointer in the native record, not inline characters. When
    /// Marshal.StructureToPtr fills unmanaged memory, it allocates a new BSTR per string, and
    /// Marshal.DestroyStructure releases them.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称	
    [MarshalAs(UnmanagedType.BStr)]
    public string      szBaseType;                   // ベース形式
    /// <summary>
    /// Another 4-byte BOOL; with Pack = 1, iUnitCount follows it directly at offset (2 pointers +
    /// 4).
    /// </summary>
    public bool        bExtension;                   // 拡張ユニット可否
    public Int32       iUnitCount;                   // ベースに実装できるユニット数
};

// STESSTDBCABLERECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("B068B9CF-C47B-4d47-848C-56AAA3605470")]
public struct STESSTDBCABLERECORD
{
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szCableType;                  // ケーブル形式
    /// <summary>
    /// With two pointers in front and no padding, iLength sits at offset 8 in a 32-bit process and
    /// 16 in a 64-bit one.
    /// </summary>
    public Int32       iLength;                      // ケーブル長
};

// STESSTDBCPURECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("AA062E76-10AB-42cd-869C-B8A9D5B44447")]
public struct STESSTDBCPURECORD
{
    /// <summary>
    /// Three consecutive BSTR pointers precede the four Int32 counts, so those counts begin at
    /// offset 3 × pointer size: 12 in 32-bit, 24 in 64-bit.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szCpuSeries;                  // CPUシリーズ
    [MarshalAs(UnmanagedType.BStr)]
    public string      szBuildingType;               // "基本CPU"or"拡張CPU"
    public Int32       iIOPoints;                    // 「IO点数」
    public Int32       iProgramCapacity;             // 「プログラム容量」
    public Int32       iProgramCount;                // 「プログラム数」
    public Int32       iExtensionMaxCount;           // 「エクステンジョン最大数」
};

// STESSTDBDEFPARAMRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("77E6532D-9812-47b1-B5DD-0A8647C7ADA1")]
public struct STESSTDBDEFPARAMRECORD
{
	/// <summary>
	/// Holds a length that is separate from the buffer below, which always occupies 2048 bytes
	/// natively. Per the comment, this field carries the size of the data structure stored in that
	/// buffer.
	/// </summary>
	public Int32 iDefaultParameterSize;				// デフォルト・パラメータ・データ構造体のサイズ
	/// <summary>
	/// An inline fixed buffer of 2048 bytes, so the whole record is 4 + 2048 = 2052 bytes in either
	/// bitness. A managed array used to marshal this struct out should have exactly 2048 elements.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
	public byte[] /*unsigned byte*/cDefaultParameterData;		// デフォルト・パラメータ・データ保持配列
};

// STESSTDBDEVICERECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("D4DCDB16-2A1F-4bf5-BED0-8561A90CCC4A")]
public struct STESSTDBDEVICERECORD
{
    /// <summary>
    /// The two doubles lead the record at offsets 0 and 8. In total, 16 + 2 pointers + 2 single
    /// bytes + 1 pointer + 2 Int32 + 3 uint + 16 four-byte BOOLs gives 114 bytes in 32-bit and 126
    /// in 64-bit.
    /// </summary>
    public double      dConstStartPoint;             // 固定始点値(混在対応で浮動小数点に変更)
    public double      dConstPoints;                 // 固定点数値(混在対応で浮動小数点に変更)
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDeviceTitle;                // デバイス名称
    /// <summary>
    /// These two single-byte codes break the 4-byte rhythm. With Pack = 1, szDeviceType starts
    /// right after them at an odd-aligned offset (26 in a 32-bit process), and the native side must
    /// use the same packing.
    /// </summary>
    public byte        uCode;                        // デバイスII設定コード
    public byte        uExtCode;                     // 拡張コード
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDeviceType;                 // デバイス種別
    public Int32       iBitWidth;                    // ビット幅
    public Int32       iNumericalScale;              // 数値有効桁数
    /// <summary>
    /// Unsigned 32-bit values, unlike the signed Int32 counts nearby. Native values above
    /// 2147483647 stay positive here.
    /// </summary>
    public uint        uiStartPoint;                 // 始点可変値
    public uint        uiPoints;                     // 点数可変値
    public uint        uiMaxPoints;                  // 最大点数
    /// <summary>
    /// This and the following fifteen flags are each 4-byte BOOLs, so together they occupy 64 bytes
    /// at the end of the record.
    /// </summary>
    public bool        bCommentAddition;             // コメント付加フラグ
    public bool        bIndexAddition;               // インデックス修飾可否
    public bool        bIndirect;                    // 間接指定可否
    public bool        bStatusLatch;                 // ステータスラッチ指定可否
    public bool        bSamplingTrace;               // サンプリングトレース可否
    public bool        bMonitor;                     // モニタ可否
    public bool        bTest;                        // テスト可否
    public bool        bDeviceMemory;                // デバイスメモリ機能機器
    public bool        bInitialValue;                // 初期値設定機器
    public bool        bSwitchList;                  // スイッチリストコメント可否
    public bool        bCoilList;                    // コイルリストコメント可否
    public bool        bDeviceList;                  // デバイスリストコメント可否
    public bool        bModifyPoints;                // デバイス容量変更可否
    public bool        bExtension;                   // エクステンション
    public bool        bBitDesignation;              // ビット指定可否
    public bool        bDigitDesignation;            // 桁指定可否
};

// STESSTDBERRORRECORD構造体
// エラーコード情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("E1660876-9B6F-494e-B217-5DD9C4E62A8A")]
public struct STESSTDBERRORRECORD
{
    /// <summary>
    /// The error code comes first at offset 0, followed by three BSTR pointers.
    /// </summary>
    public Int32       iCode;                        // エラーコード
    [MarshalAs(UnmanagedType.BStr)]
    public string      szTitle;                      // エラー表示文字列
    [MarshalAs(UnmanagedType.BStr)]
    public string      szMessage;                    // エラー内容メッセージ
    [MarshalAs(UnmanagedType.BStr)]
    public string      szRecover;                    // リカバリ使用説明
};

// STESSTDBIDTABLE
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("E2C6098A-55E9-485a-9136-1B3EAA6B9F78")]
public struct  STESSTDBIDTABLE
{
    /// <summary>
    /// A minimal ID/name pair: 4 bytes followed by one BSTR pointer.
    /// </summary>
    public Int32       lID;                          // 制約ID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 制約名称
};

// STESSTDBINSTRUCTIONARGLIST構造体
// 命令の引数情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("26F1B954-C880-493d-8A8A-11C9BEE5A979")]
public struct STESSTDBINSTRUCTIONARGLIST
{
    /// <summary>
    /// Unlike the argument record below, this list form carries numeric IDs beside each kind and
    /// type string, so the two structs are not layout-compatible.
    /// </summary>
    public Int32       iArgNumber;                   // 引数番号
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDataKind;                   // データ種別
    public Int32       iDataKindID;                  // データ種別ID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDataType;                   // データタイプ
    public Int32       iDataTypeID;                  // データタイプID
    /// <summary>
    /// Per the existing comment, 0 is the value for a space entry.
    /// </summary>
    public Int32       iInstructionArgID;            // 命令引数ID(スペースの場合は0)
};

// STESSTDBINSTRUCTIONARGRECORD構造体
// 命令の引数情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("C66227C5-40AD-42ca-8679-F8752404F747")]
public struct STESSTDBINSTRUCTIONARGRECORD
{
    public Int32       iArgNumber;                   // 引数番号
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDataKind;                   // データ種別
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDataType;                   // データタイプ
};

// STESSTDBINSTRUCTIONINFO構造体
// 命令の付加情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("3967906C-00D0-4aac-8350-F944327C0B93")]
public struct STESSTDBINSTRUCTIONINFO
{
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 命令名称
    /// <summary>
    /// Three Int32 values sit between the first and second BSTR pointers.
    /// </summary>
    public Int32       iValidOperandCount;           // 含有被変数数
    public Int32       iInstructionClass;            // 命令階層
    public Int32       iDetailClass;                 // 詳細分類
    [MarshalAs(UnmanagedType.BStr)]
    public string      szTitle;                      // 名称(ファンクションブロック名)
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント
    /// <summary>
    /// The last field; a 4-byte BOOL.
    /// </summary>
    public bool        bPulse;                       // パルス実行可否
};

// STESSTDBINSTRUCTIONLIST構造体
// 命令リストの情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("C6199734-DA2B-4d61-A10D-53D561F36EA6")]
public struct STESSTDBINSTRUCTIONLIST
{
    /// <summary>
    /// With Pack = 1, four 4-byte BOOL flags follow the name pointer.
    /// </summary>
    public Int32       iID;                          // 命令ID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 命令名称
    public bool        bLD;                          // LD使用可否
    public bool        bIL;                          // IL使用可否
    public bool        bSFCStep;                     // SFCステップ使用可否
    public bool        bSFCTran;                     // SFCトラン使用可否
};

// STESSTDBINSTRUCTIONLISTWITHCIRCUIT構造体
// 命令リストと回路の情報と一緒に格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("0DC0DD38-D23D-41ca-9CDB-D63B3420247A")]
public struct STESSTDBINSTRUCTIONLISTWITHCIRCUIT
{
    /// <summary>
    /// The record mixes numeric IDs and flags with three BSTR pointers. The comment string is
    /// placed last, after the four usage flags.
    /// </summary>
    public Int32       iInstructionID;                 // 命令ID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szInstructionName;              // 命令名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szInstructionTitle;             // 名称(ファンクションブロック名)
    /// <summary>
    /// An Int32 whose meaning per the comment is one of normal, NOT, signal inversion or pulse
    /// conversion. The mapping from numbers to those cases is not defined in these structs.
    /// </summary>
    public Int32       iCircuitSign;                   // 回路符号(通常/NOT/信号反転/パルス変換)
    public bool        bPulse;                         // パルス実行可否
    public Int32       iOperand;                       // 被変数数
    public Int32       iInstructionClassID;            // 命令階層
    public Int32       iDetailClassID;                 // 詳細分類
    public bool        bLD;                            // LD行で使用する
    public bool        bIL;                            // IL行で使用する
    public bool        bSFCStep;                       // SFCステップで使用する
    public bool        bSFCTran;                       // SFCトランディションで使用する
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                      // 命令のコード機能説明
};

// STESSTDBINSTRUCTIONRECORD構造体
// 命令の情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("D60C0F09-7912-4380-BD15-FE7F83C17D07")]
public struct STESSTDBINSTRUCTIONRECORD
{
    /// <summary>
    /// The class and detail fields here are strings, whereas STESSTDBINSTRUCTIONINFO holds them as
    /// Int32 values, so the two records cannot be reinterpreted as each other.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 命令名称(ファンクションブロック名)
    public Int32       iValidOperandCount;           // 含有被変数数
    [MarshalAs(UnmanagedType.BStr)]
    public string      szInstructionCIass;           // 命令階層
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDetailClass;                // 詳細分類
    [MarshalAs(UnmanagedType.BStr)]
    public string      szTitle;                      // 命令名称
	[MarshalAs(UnmanagedType.BStr)]	
	public string      szComment;                    // コメント(ユーザが入力した物が入る)
    public bool        bPulse;                       // パルス実行可否

    /// <summary>
    /// Two single-byte codes end the record, directly after bPulse's 4 bytes, with no trailing
    /// padding under Pack = 1.
    /// </summary>
    public byte        uClassCode;
    public byte        uInstCode;
};

// STESSTDBINSTRUCTIONRECORDWITHID構造体
// 命令の情報(ID付き)を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("2B7FC233-83AC-4c6e-9548-A1FAF18160D0")]
public struct STESSTDBINSTRUCTIONRECORDWITHID
{
    /// <summary>
    /// The same fields as STESSTDBINSTRUCTIONRECORD but with this Int32 first, so every shared
    /// field sits 4 bytes later natively. A pointer to one record type must not be read as the
    /// other.
    /// </summary>
    public Int32       iInstructionID;               // インストラクションID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 命令名称(ファンクションブロック名)
    public Int32       iValidOperandCount;           // 含有被変数数
    [MarshalAs(UnmanagedType.BStr)]
    public string      szInstructionCIass;           // 命令階層
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDetailClass;                // 詳細分類
    [MarshalAs(UnmanagedType.BStr)]
    public string      szTitle;                      // 命令名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント(ユーザが入力した物が入る)
    public bool        bPulse;                       // パルス実行可否

    /// <summary>
    /// As in the record without an ID, these trailing bytes are the final two bytes of the native
    /// layout.
    /// </summary>
    public byte        uClassCode;
    public byte        uInstCode;
};

// STESSTDBIOCOMMENTRECORD構造体
// 入出力コメントの情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("E11514AC-FA5A-4ef2-B064-3916B6D6207D")]
public struct STESSTDBIOCOMMENTRECORD
{
    /// <summary>
    /// A symbol pointer followed by a numeric device number, then the comment pointer and a 4-byte
    /// BOOL.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDeviceSymbol;               // デバイス符号
    public Int32       iDeviceNumber;                // デバイス番号
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント内容
    /// <summary>
    /// Marshaled as a 4-byte BOOL at the end of the record.
    /// </summary>
    public bool        bDeviceEnable;                // デバイスの使用可否
};

// STESSTDBMEMORYCOMMENTRECORD構造体
// メモリ・コメントの情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("DBF378EA-2A59-46b2-BD1C-53199791EFAE")]
public struct STESSTDBMEMORYCOMMENTRECORD
{
    /// <summary>
    /// Per its comment, this flag marks a closing row, so callers reading a sequence of these
    /// records can stop when it is true.
    /// </summary>
    public bool        bEnd;                         // 終了行かをチェックする
    public Int32       iConstantID;                  // 制約項目ID
    public Int32       iCount;                       // 点数定数
    public Int32       iOffset;                      // オフセット値
    public Int32       iInitValue;                   // 初期値定数
    public Int32       iAddressWord;                 // アドレス(ワード単位)
    public Int32       iAddressBit;                  // アドレス(ビット単位)
    /// <summary>
    /// Per the comment, the address is given in both word and bit units and the area length in
    /// bits. All three are plain Int32 values without conversion.
    /// </summary>
    public Int32       iLength;                      // 領域長(ビット単位)
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント数値
    [MarshalAs(UnmanagedType.BStr)]
    public string      szContent;                    // コメント名称
};

// STESSTDBMEMORYRECORD構造体
// メモリ機能情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("24DBAF07-F5B2-4c2b-90C8-7531A39B1AD3")]
public struct STESSTDBMEMORYRECORD
{
    /// <summary>
    /// Two BSTR pointers lead, followed by four Int32 capacity and size fields.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szMemoryType;                 // メモリ種別
    public Int32       iRamSize;                     // RAM容量
    public Int32       iRomSize;                     // ROM容量
    public Int32       iRamFileSize;                 // RAMファイルサイズ
    public Int32       iRomFileSize;                 // ROMファイルサイズ
};

// STESSTDBPOWERRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("6E4A0412-34C7-4b45-B29B-3ADAE013F133")]
public struct STESSTDBPOWERRECORD
{
    /// <summary>
    /// After two BSTR pointers come two 4-byte single-precision floats. The native side must use
    /// float, not double, for these loads.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szInputElectricType;          // 入力電源形式
    /// <summary>
    /// A 4-byte float, so fractional milliamp values are kept at single precision.
    /// </summary>
    public float       sOutputElectricCurrent5V;     // 5V出力負荷(mA)
    public float       sOutputElectricCurrent24V;    // 24V出力負荷(mA)
};

// STESSTDBSERVERERRORRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("A67FB970-59C3-4f35-8165-74D732615BE6")]
public struct STESSTDBSERVERERRORRECORD
{
    /// <summary>
    /// The server name is a BSTR pointer at offset 0, ahead of the two Int32 codes.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szServer;                     // サーバー名称
    public Int32       iCode;                        // ID
    public Int32       iClass;                       // 分類ID
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDefine;                     // マクロ名
    [MarshalAs(UnmanagedType.BStr)]
    public string      szMessage;                    // エラーメッセージ
    [MarshalAs(UnmanagedType.BStr)]
    public string      szRecover;                    // リカバリ
};

// STESSTDBSPDEVICECOMMENTRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("B594BEE3-C617-4f16-BEF2-C5428D51C15A")]
public struct STESSTDBSPDEVICECOMMENTRECORD
{
    /// <summary>
    /// Three BSTR pointers only, so the record is 12 bytes in 32-bit and 24 in 64-bit.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // デバイス名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDeviceType;                 // デバイス種別
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント
};

// STESSTDBSPUNITRECORD構造体
// 特殊ユニット情報を格納する
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("22DCDA58-5128-4c37-A1D6-DD8415B47732")]
public struct STESSTDBSPUNITRECORD
{
    /// <summary>
    /// After the two name pointers come six Int32 fields, with no BOOLs or byte fields in between.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szName;                       // 名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szFunctionType;               // ファンクションブロック種別
    public Int32       iPoints;                      // サンプリングで使用する点数
    public Int32       iSlots;                       // 使用する占有I/O点数
    /// <summary>
    /// Per the comments, these two fields describe the base slot position and its occupied I/O
    /// points.
    /// </summary>
    public Int32       iVacantSlotPos;               // ベース圧迫スロット位置
    public Int32       iVacantSlotPoints;            // ベース圧迫スロットの占有I/O点数
    public Int32       iProperCode;                  // 要求機能バージョン
    public Int32       iCorrProperCode;              // 対応PGR機能バージョン
};

// STESSTDBSPUNITSAMPLECOMMENTRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("81083F06-9B33-4585-9E6D-71EBBD6588C4")]
public struct STESSTDBSPUNITSAMPLECOMMENTRECORD
{
    /// <summary>
    /// Two 4-byte BOOLs lead this record, ahead of six Int32 fields and two BSTR pointers.
    /// </summary>
    public bool        bEnable;                      // コメント使用可否指定
    public bool        bAxisRepeat;                  // 軸番号繰り返し指定
    public Int32       iConstantID;                  // 制約項目ID
    public Int32       iCount;                       // 点数
    public Int32       iOffset;                      // オフセット
    public Int32       iDeviceNo;                    // デバイス番号
    public Int32       iAddressBit;                  // アドレス(ビット単位)
    public Int32       iAxisOffset;                  // 軸番号オフセット
    [MarshalAs(UnmanagedType.BStr)]
    public string      szDeviceName;                 // デバイス名称
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント内容
};

// STESSTDBSWITCHCOMMENTRECORD構造体
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1),Guid("4BA1F64A-E54F-49b0-8954-EF96F9D1369C")]
public struct STESSTDBSWITCHCOMMENTRECORD
{
    /// <summary>
    /// As in the memory-comment record, this flag marks the closing record of a sequence.
    /// </summary>
    public bool        bEnd;                         // 終了判定
    public Int32       iConstantID;                  // 制約ID
    public Int32       iInitValue;                   // 初期値
    public Int32       iSwitchNo;                    // スイッチ番号
    public Int32       iSwitchBitNo;                 // スイッチビット番号
    public Int32       iLength;                      // 全体の長さ
    /// <summary>
    /// The only string in the record, so it is the sole BSTR that StructureToPtr allocates for it.
    /// </summary>
    [MarshalAs(UnmanagedType.BStr)]
    public string      szComment;                    // コメント(U16 - m500より)
};
	#endregion
}

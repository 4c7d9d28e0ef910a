namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using ADODB;
    using dmsHelper;

    // Coclasses that callers create but the interop lacked.
#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A20CB9AC-B709-5315-A4BB-3B73E655D4B0"), ClassInterface(ClassInterfaceType.None)]
    public class CEnumValueClass : _CEnumValue, CEnumValue
    {
        [DispId(1610809344)]
        public virtual extern string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        public virtual extern int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("33F49DA2-1C04-5B6B-A385-970027047F25"), ClassInterface(ClassInterfaceType.None)]
    public class CFileTemplateClass : _CFileTemplate, CFileTemplate
    {
        [DispId(1610809344)]
        public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        public virtual extern string FileType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        public virtual extern CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        public virtual extern string TemplateName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("86B2D041-3096-5AA0-86B2-D77C571F5B99"), ClassInterface(ClassInterfaceType.None)]
    public class CFileTemplatesClass : _CFileTemplates, CFileTemplates
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFileTemplate Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("9FAC71E5-2023-540A-99C3-765DDFF97D76"), ClassInterface(ClassInterfaceType.None)]
    public class CFilesClass : _CFiles, CFiles
    {

    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("95F59C8B-BAB2-565F-A854-9861E55CFF23"), ClassInterface(ClassInterfaceType.None)]
    public class CGroupsClass : _CGroups, CGroups
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("43EF3E4A-61B7-589E-931D-BFA700742156"), ClassInterface(ClassInterfaceType.None)]
    public class CImageClass : _CImage, CImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        public virtual extern void FromDisk([In, MarshalAs(UnmanagedType.BStr)] string psFileName, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        public virtual extern void FromStream([In, MarshalAs(UnmanagedType.Struct)] object pvMemStream, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        public virtual extern void FromText([In, MarshalAs(UnmanagedType.BStr), Out] ref string psOCRText, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern void ToDisk([In, MarshalAs(UnmanagedType.BStr)] string psFullPath);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ToStream();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToText();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("CA48B4CB-03DA-53B9-8808-33A2FD9CD70D"), ClassInterface(ClassInterfaceType.None)]
    public class CJoinExpressionClass : _CJoinExpression, CJoinExpression
    {
        [DispId(1610809344)]
        public virtual extern ConditionExpression Criteria { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        public virtual extern string PrimaryAttributeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        public virtual extern string PrimaryEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        public virtual extern string RelatedAttributeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        public virtual extern string RelatedEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6AEDEE49-4C05-5FDC-A273-011987B69480"), ClassInterface(ClassInterfaceType.None)]
    public class CUserPrivilegesClass : _CUserPrivileges, CUserPrivileges
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUserPrivilege GetPrivilegeByGroup([In] int plValue);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("67B2B2E7-AD5C-5D3C-97DB-8B9B6108FCDF"), ClassInterface(ClassInterfaceType.None)]
    public class CUsersClass : _CUsers, CUsers
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("01B2E6DA-0F97-5377-B49C-3C833C472D08"), ClassInterface(ClassInterfaceType.None)]
    public class CValueGeneratorClass : _CValueGenerator, CValueGenerator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenerateValue([In, MarshalAs(UnmanagedType.BStr)] string psAGFormat, [In] int plValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1571757A-1E4D-557B-AEA7-0A4BF7F0D3A4"), ClassInterface(ClassInterfaceType.None)]
    public class CVirtualFolderClass : _CVirtualFolder, CVirtualFolder
    {
        [DispId(1610809344)]
        public virtual extern int DisplayMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        public virtual extern bool HasChildrens { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        public virtual extern CDocumentList LinkedDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        public virtual extern _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        public virtual extern _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809352)]
        public virtual extern object Parent { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        public virtual extern void ParentFolder([In, MarshalAs(UnmanagedType.Interface)] IEntity poParentFolder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        public virtual extern void ResetAllAttribute();

        [DispId(1610809355)]
        public virtual extern CSecurityLabel SecurityLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809356)]
        public virtual extern VirtualFolderAttributeEnum SetAttribute { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        public virtual extern CVirtualFolders SubFolders { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D6426806-B498-5861-B825-4A7C06618953"), ClassInterface(ClassInterfaceType.None)]
    public class CVirtualFolderManagerClass : _CVirtualFolderManager, CVirtualFolderManager
    {

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809600)]
        public virtual extern int AddFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poDocument, [In, MarshalAs(UnmanagedType.Interface)] IEntity poFolder);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809601)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolders BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809602)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809603)]
        public virtual extern bool Delete([In, MarshalAs(UnmanagedType.Interface)] IEntity poEntity, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809604)]
        public virtual extern bool RemoveFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poDocument, [In, MarshalAs(UnmanagedType.Interface)] IEntity poFolder);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809605)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolder Retrive([In] int plFolderID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809606)]
        public virtual extern int Save([In, MarshalAs(UnmanagedType.Interface)] CVirtualFolder poVirtualFolder);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("ABC228BC-7ECA-5E3B-B684-3B49CCA83020"), ClassInterface(ClassInterfaceType.None)]
    public class CVirtualFoldersClass : _CVirtualFolders, CVirtualFolders
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolder Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("9B802473-3950-543F-8A56-087D6A94D3A1"), ClassInterface(ClassInterfaceType.None)]
    public class CYesNoValueClass : _CYesNoValue, CYesNoValue
    {
        [DispId(1610809344)]
        public virtual extern bool Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}

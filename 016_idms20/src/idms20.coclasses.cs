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
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("24BDCB49-700D-462A-8DA6-5D9592443C76"), ClassInterface(ClassInterfaceType.None)]
    public class CEnumValueClass : _CEnumValue, CEnumValue
    {
        [DispId(1610809344)]
        public virtual extern string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        public virtual extern int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("FE6B3E74-05A9-49BA-BE82-69A40AD5C483"), ClassInterface(ClassInterfaceType.None)]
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
        public virtual extern string TemplateName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("8CDA7F0F-DE1C-42AD-98D9-69967C182E9B"), ClassInterface(ClassInterfaceType.None)]
    public class CFileTemplatesClass : _CFileTemplates, CFileTemplates
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFileTemplate Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E1635143-C5DD-489D-B304-534D270028E6"), ClassInterface(ClassInterfaceType.None)]
    public class CFilesClass : _CFiles, CFiles
    {

    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B24299BF-5159-431C-A089-1C83D73BE9F7"), ClassInterface(ClassInterfaceType.None)]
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
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A488F146-210C-43B9-B694-B5B2110E719D"), ClassInterface(ClassInterfaceType.None)]
    public class CImageClass : _CImage, CImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        public virtual extern void FromDisk([In, MarshalAs(UnmanagedType.BStr)] string psValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        public virtual extern void FromStream([In, MarshalAs(UnmanagedType.Struct)] object pvValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        public virtual extern void FromText([In, MarshalAs(UnmanagedType.BStr), Out] ref string psValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern void ToDisk([In, MarshalAs(UnmanagedType.BStr)] string psValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ToStream();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToText();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E4F6D44B-BDDE-4C6E-98C2-6C4107BB10C7"), ClassInterface(ClassInterfaceType.None)]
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
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("9A01763D-1ED2-46F8-88AE-B354FBBEB11E"), ClassInterface(ClassInterfaceType.None)]
    public class CUserPrivilegesClass : _CUserPrivileges, CUserPrivileges
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUserPrivilege GetPrivilegeByGroup([In] int plValue);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("126A07D6-0878-4713-89C6-7C79274F381E"), ClassInterface(ClassInterfaceType.None)]
    public class CUsersClass : _CUsers, CUsers
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("8A21126F-6167-450C-9FDE-45FE91F687ED"), ClassInterface(ClassInterfaceType.None)]
    public class CValueGeneratorClass : _CValueGenerator, CValueGenerator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenerateValue([In, MarshalAs(UnmanagedType.BStr)] string psValue1, [In] int plValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("335A9905-ED9A-4DC0-B0B4-A5C611F654A5"), ClassInterface(ClassInterfaceType.None)]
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
        public virtual extern void ParentFolder([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        public virtual extern void ResetAllAttribute();

        [DispId(1610809355)]
        public virtual extern string SecurityLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809356)]
        public virtual extern VirtualFolderAttributeEnum SetAttribute { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        public virtual extern CVirtualFolders SubFolders { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B182E94F-1691-4035-9F19-052E606AFF27"), ClassInterface(ClassInterfaceType.None)]
    public class CVirtualFoldersClass : _CVirtualFolders, CVirtualFolders
    {
        [DispId(1610809344)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolder Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("995AC9DA-B0CE-468C-9D1E-6C51BB64015F"), ClassInterface(ClassInterfaceType.None)]
    public class CYesNoValueClass : _CYesNoValue, CYesNoValue
    {
        [DispId(1610809344)]
        public virtual extern bool Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0D42427E-873C-4AEE-9236-8FCA78B2ECCA"), ClassInterface(ClassInterfaceType.None)]
    public class CVirtualFolderManagerClass : _CVirtualFolderManager, CVirtualFolderManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        public virtual extern int AddFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.Interface)] IEntity poObject2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolders BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poObject);

        [DispId(1610809346)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern bool Delete([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        public virtual extern bool RemoveFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.Interface)] IEntity poObject2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CVirtualFolder Retrive([In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        public virtual extern int Save([In, MarshalAs(UnmanagedType.Interface)] CVirtualFolder poObject);
    }
#endif
}

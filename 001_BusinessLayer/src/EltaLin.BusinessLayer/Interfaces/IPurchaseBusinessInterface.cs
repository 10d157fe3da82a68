/*
 * Declares the contract of the purchase business layer: HSN, item category and vendor masters,
 * then flows for indents, item transfers, service and supplier purchase orders, invoices,
 * payments, stock, employee assets and reports. Every member returns a ResponseResult, wrapping a
 * string, one entity or a list, so callers read outcome and data through one wrapper type. Several
 * areas share one shape: a save method that takes a whole entity, a pending list for a role, a
 * fetch by key, and an approve, verify or update method that takes the edited entity back. Most
 * types come from PurchaseDomainEntities, but some lookups return data-layer types directly.
 */
using System;
using System.Collections.Generic;
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.PurchaseDomainEntities;


namespace EltaLin.BusinessLayer.Interfaces
{
    /// <summary>
    /// Any class implementing this interface must provide every member below. Adding a member
    /// breaks each implementer until it adds a matching method, and renaming one breaks every
    /// caller that uses the old name.
    /// </summary>
    public interface IPurchaseBusinessInterface
    {

        #region HSN Master
        /// <summary>
        /// The only data returned is a string, so a caller cannot get the saved HSN entity back
        /// from this call and must fetch it again if it needs stored values.
        /// </summary>
        ResponseResult<string> SaveHSNDetails(DomainEntities.PurchaseDomainEntities.HSN newhsndetails);
        /// <summary>
        /// The role id is a string here, but other verification lookups take an int, such as
        /// GetVerificationVendorbyCode, GetVerificationSPPOAmend and
        /// GetVerificationSupplierInvoice. Callers must convert to whichever type the member
        /// declares.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSN>> GetVerificationhsnDetails(string RoleId);
        /// <summary>
        /// Looks up by row id but returns a list, unlike GetReturnHSNbyId, which returns one HSN
        /// for the same kind of key. A caller that wants one record must handle an empty list or a
        /// list with several entries.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSN>> GethsnverificationbyId(string Rowid);
        /// <summary>
        /// Verification takes the whole HSN entity, not just a key, so the caller sends back the
        /// record it got from the lookups above, with any edits, in one object.
        /// </summary>
        ResponseResult<string> Verifyhsn(DomainEntities.PurchaseDomainEntities.HSN hsn);

        /// <summary>
        /// Returns a single HSN, and its value can be passed to UpdateHSNData after editing,
        /// because both members use the same entity type.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.HSN> GetReturnHSNbyId(string Rowid);
        ResponseResult<string> UpdateHSNData(DomainEntities.PurchaseDomainEntities.HSN hsn);

        /// <summary>
        /// HSNcodes here and HSNCodes in GetHsn differ only in letter case. C# is case-sensitive,
        /// so they are two distinct types, and a list of one cannot be assigned to a variable of
        /// the other.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSNcodes>> GetHSNCodes();
        #endregion
        #region HSNView
        /// <summary>
        /// Takes one string key and returns a list. An empty list is a valid result the caller must
        /// handle, as it is for the other list lookups below.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSN>> GetHSNDetails(string Id);
        #endregion
        #region Item Category Creation

        /// <summary>
        /// Takes no parameters, so the result cannot be narrowed by role or user through this
        /// signature.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSNCategory>> GetHSNCategory();

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryType>> GetitemcategoryDetails();
        /// <summary>
        /// ItemCodeCreation is the input for saving a category, a major group, units and a full
        /// item code (SaveItemCategory, SaveMajorGroup, SaveUnits, SaveItemCodeDetails). Which of
        /// its members the caller needs to fill is not set by the type.
        /// </summary>
        ResponseResult<string> SaveItemCategory(DomainEntities.PurchaseDomainEntities.ItemCodeCreation Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryType>> GetitemcategoryDetailsfill();

        /// <summary>
        /// GetDcas and GetSDcas each take one string id and return a list of a different type.
        /// Their signatures do not link the two lists.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DCAS>> GetDcas(string Id);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SubDCAS>> GetSDcas(string Id);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.HSNCodes>> GetHsn(string Id);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> HsnDesc(string Id);
        /// <summary>
        /// Both parameters are strings, so passing Val and Txt in swapped order still compiles but
        /// sends the wrong value to each parameter.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Majorgroupcode>> GetMajougroupcode(string Val, string Txt);
        ResponseResult<string> SaveMajorGroup(DomainEntities.PurchaseDomainEntities.ItemCodeCreation Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Majorgroupcode>> Getmajorgroupdetailsfill();
        /// <summary>
        /// The first parameter has the same name, Cat, as the first parameter of
        /// GetSpecificationcode, which also takes major and sub group keys. Passing strings in the
        /// declared order is the only check, since every argument has the same type.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Subgroupcode>> GetMajorsubgroups(string Cat, string Grp);
        /// <summary>
        /// Takes three string keys in the order category, major group, subgroup. Swapping any two
        /// compiles without error but looks up the wrong specification codes.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> GetSpecificationcode(string Cat,string MGrp, string SGrp);
        ResponseResult<string> SaveUnits(DomainEntities.PurchaseDomainEntities.ItemCodeCreation Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Units>> GetAllUnits();
       

        
        ResponseResult<string> SaveItemCodeDetails(DomainEntities.PurchaseDomainEntities.ItemCodeCreation newitemdetails);
        /// <summary>
        /// Returns the list for a role given as a string. Records that come back can be opened with
        /// GetVerificationitemcodebyId and sent to VerifyItemcode.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> VerifyItemCodeCreationGrid(string RoleId);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> GetVerificationitemcodebyId(string Rowid);
        ResponseResult<string> VerifyItemcode(DomainEntities.PurchaseDomainEntities.ItemCodeCreation IC);

        /// <summary>
        /// Returns one ItemCodeCreation for a row id, in contrast with GetVerificationitemcodebyId,
        /// which returns a list for the same kind of key.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.ItemCodeCreation> GetReturnICbyId(string Rowid);
        ResponseResult<string> UpdateICData(DomainEntities.PurchaseDomainEntities.ItemCodeCreation ic);

        /// <summary>
        /// Takes no filter and returns the full list, so its size is not bounded by this signature.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> GetItemcodedetails();

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryType>> GetItemCategoryDetailsAll();


        /// <summary>
        /// Both keys are strings and the parameter order is ICC then MGC. Reversing them compiles
        /// but filters on the wrong code.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCreation>> ViewItemCodesGridDetail(string ICC, string MGC);
        #endregion
        #region FAS Vendor Approval
        ResponseResult<string> SaveNewVendor(DomainEntities.PurchaseDomainEntities.Vendor vendor);
        /// <summary>
        /// GetAllVendors, GetVendorsForSPPO, GetVendorsForSPPOAmend and GetSupplierVendors all take
        /// no parameters and return List of Vendor. They differ only in which method the caller
        /// picks.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetAllVendors();
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetVerificationVendor(string RoleId);
        /// <summary>
        /// Takes the vendor code as a string and the role id as an int, while GetVerificationVendor
        /// takes its role id as a string. The two calls in one flow need different conversions of
        /// the same role value.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.Vendor> GetVerificationVendorbyCode(string VendorCode, int RoleId);
        /// <summary>
        /// ApproveVendor and UpdateVendor take the same Vendor type and return a string. Only the
        /// method chosen tells the implementation which action to take.
        /// </summary>
        ResponseResult<string> ApproveVendor(DomainEntities.PurchaseDomainEntities.Vendor apprVendor);
        ResponseResult<string> UpdateVendor(DomainEntities.PurchaseDomainEntities.Vendor apprVendor);
        #endregion
        #region FAS SPPO
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetVendorsForSPPO();
        /// <summary>
        /// Returns DataLayer.Data_Entities.CostCenter directly, so callers of this business
        /// interface also depend on that data-layer type.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.CostCenter>> GetBudgetCCForSPPO();
        /// <summary>
        /// The result is a plain string rather than a typed value, so any caller that needs a
        /// structured value from it must parse the text.
        /// </summary>
        ResponseResult<string> GetDatebyVendorCode(string VendorCode);
        /// <summary>
        /// Returns data-layer DCA objects for a cost centre code. GetSPPOInvTaxDCA,
        /// GetSPPOInvOtherDeductionDCA and GetSupplierOtherDeductionDCA return the same type.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.DCA>> GetDCAByCCForSPPO(string CCCode);
        ResponseResult<string> SaveNewServiceProvider(DomainEntities.PurchaseDomainEntities.SPPO sppoData);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPO>> GetVerificationSPPO(string RoleId);
        /// <summary>
        /// Needs three string keys in the order PO number, cost centre, vendor code. All are
        /// strings, so a misordered call compiles.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SPPO> GetSPPObyNo(string Sppono, string CCCode, string VendorCode);
        ResponseResult<string> ApproveSPPO(DomainEntities.PurchaseDomainEntities.SPPO apprSPPO);
        ResponseResult<string> UpdateServiceProvider(DomainEntities.PurchaseDomainEntities.SPPO sppoData);
        #endregion
        #region CloseSPPO
        /// <summary>
        /// Both ids are ints here, while GetVerificationSPPO takes its role id as a string.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPO>> GetCloseSPPO(int Roleid, int UserId);
        ResponseResult<string> CloseSPPO(DomainEntities.PurchaseDomainEntities.SPPO apprSPPO);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPO>> GetVerificationSPPOClose(int Roleid);
        #endregion
        #region FAS SPA Amendment
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetVendorsForSPPOAmend();
        ResponseResult<List<DataLayer.Data_Entities.CostCenter>> GetCCForSPPOAmendbyVendor(string VendorCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.PONumbers>> GetPOForSPPOAmend(string VendorCode, string CCCode);
        /// <summary>
        /// The check returns a string rather than a bool, so the caller must read the text to
        /// decide whether to go on. It takes the same SPPOAmend object as SaveNewSPPOAmend.
        /// </summary>
        ResponseResult<string> CheckSPPOAmendDescriptions(DomainEntities.PurchaseDomainEntities.SPPOAmend sppoData);
        ResponseResult<string> SaveNewSPPOAmend(DomainEntities.PurchaseDomainEntities.SPPOAmend sppoData);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOAmend>> GetVerificationSPPOAmend(int RoleId);
        /// <summary>
        /// Both ids are ints, and the role id comes first. Passing them in swapped order compiles
        /// because the types match.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SPPOAmend> GetSPPOAmendbyId(int RoleId, int AmendId);
        /// <summary>
        /// Approve and update take the same SPPOAmend type and return a string. The method called,
        /// not a field of the input, selects the action.
        /// </summary>
        ResponseResult<string> ApproveSPPOAmemd(DomainEntities.PurchaseDomainEntities.SPPOAmend apprSPPOAmend);
        ResponseResult<string> UpdateSPPOAmemd(DomainEntities.PurchaseDomainEntities.SPPOAmend upSPPOAmend);
        #endregion
        #region Indent Creation
        /// <summary>
        /// GetIndentcategoriesDetails takes a type string. GetIndentcategoriesDetailsIT and
        /// GetcategoriesDI return the same ItemCategoryTypeIndent type but take no parameters.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryTypeIndent>> GetIndentcategoriesDetails(string CType);
        /// <summary>
        /// The three strings are prefix, type and category, in that order.
        /// GetAutoCompleteItemTransfer takes the same three plus a cost centre.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetAutoComplete(string Pfx, string Typ, string Cat);
        ResponseResult<string> SaveIndentItems(DomainEntities.PurchaseDomainEntities.Indent Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesbyCC(string CCode);
        /// <summary>
        /// Deletion takes a whole Indent rather than a key, so the caller must build or keep an
        /// Indent object to identify the line to remove.
        /// </summary>
        ResponseResult<string> DeleteIndentItem(DomainEntities.PurchaseDomainEntities.Indent Ind);
        ResponseResult<string> SaveIndent(DomainEntities.PurchaseDomainEntities.Indent Ind);
        /// <summary>
        /// The (Roleid, Created, Userid) string triple is also used by VerifyItemsTransferGrid,
        /// VerifyDailyIssueGrid and the two employee asset verification grids, so a caller can pass
        /// the same three values to each.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> VerifyIndentCreationGrid(string Roleid, string Created, string Userid);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.IndentDefineType>> GetIndentDefineType(string CCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesbyCCDetails(string Indent);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetRemarksbyCCDetails(string Indent);
        /// <summary>
        /// The indent number is a string and the role id is an int, the same mixed pattern as
        /// GetVerificationVendorbyCode.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.Indent> GetVerificationIndentbyCode(string Indent, int RoleId);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesSubtotalDetails(string Indent);
        ResponseResult<string> VerifyIndent(DomainEntities.PurchaseDomainEntities.Indent IC);
        /// <summary>
        /// GetItemCodesbyCSKDetails, GetItemCodesbyPUMDetails and GetItemCodesbyOtherDetails share
        /// the signature (Indent, Role), both strings. Only the method name separates them.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesbyCSKDetails(string Indent, string Role);
        /// <summary>
        /// Returns a single Indent for two string keys. GetIndentLevelsIT and GetItemtransferLevels
        /// have the same parameters but return ItemsTransfer.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.Indent> GetIndentLevels(string MOID, string Roleid);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesbyPUMDetails(string Indent, string Role);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetItemCodesbyOtherDetails(string Indent, string Role);
        /// <summary>
        /// SaveUpdateIndentItems takes the same Indent type as SaveIndentItems and returns a
        /// string. Which one is called decides the action.
        /// </summary>
        ResponseResult<string> SaveUpdateIndentItems(DomainEntities.PurchaseDomainEntities.Indent Cat);


        ResponseResult<string> DeleteReturnIndentItem(DomainEntities.PurchaseDomainEntities.Indent Ind);
        ResponseResult<string> ReturnUpdateIndent(DomainEntities.PurchaseDomainEntities.Indent Ind);

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.CentralCC>> GetCentralCostCenterMenu(string UID, string RID);
        /// <summary>
        /// Returns data-layer IndentCostCenter objects for an indent number and a cost centre code.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.IndentCostCenter>> GETIndentCCCodes(string Indent, string CCCode);
        /// <summary>
        /// The rows are typed as object, so callers get no compile-time shape and must cast,
        /// reflect or serialize each element to use its data.
        /// </summary>
        ResponseResult<List<object>> GetIndentCCGridview(string CCCodes, string Indentno, string CCCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Indent>> GetCostCenterType(string CCType);
        /// <summary>
        /// SaveIndentCSK takes an Indent like SaveIndent, and both return only a string.
        /// </summary>
        ResponseResult<string> SaveIndentCSK(DomainEntities.PurchaseDomainEntities.Indent Ind);
        #endregion
        #region Items Transfer

        ResponseResult<DomainEntities.PurchaseDomainEntities.ItemsTransfer> GetIndentLevelsIT(string MOID, string Roleid);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.FromCC>> GetCentralCostCenterMenuIT(string UID, string RID);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryTypeIndent>> GetIndentcategoriesDetailsIT();

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetAutoCompleteItemTransfer(string Pfx, string Typ, string Cat, string CC);
        /// <summary>
        /// Same single CCType string parameter as GetCostCenterType, but returns ItemsTransfer
        /// rather than Indent items.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetCostCenterTypeIT(string CCType);
        ResponseResult<string> SaveItemsTransferItems(DomainEntities.PurchaseDomainEntities.ItemsTransfer Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetItemTransferDetails(string CCode, string RID);
        ResponseResult<string> DeleteItemsTransferItem(DomainEntities.PurchaseDomainEntities.ItemsTransfer Ind);
        ResponseResult<string> SaveItemsTransfer(DomainEntities.PurchaseDomainEntities.ItemsTransfer Ind);
        /// <summary>
        /// Same three-string shape as VerifyIndentCreationGrid, applied to transfers.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> VerifyItemsTransferGrid(string Roleid, string Created, string Userid);
        ResponseResult<DomainEntities.PurchaseDomainEntities.ItemsTransfer> GetItemtransferLevels(string MOID, string Roleid);
        /// <summary>
        /// Mixed key types: the reference number is a string, the role id an int.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.ItemsTransfer> GetVerificationItemsTransferbyCode(string Refno, int RoleId);
        /// <summary>
        /// The two level parameters are ints and come after the reference number. The Upd variant
        /// below adds a cost centre code as a fourth argument.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetItemstransferDetails(string Refno, int PLevel, int DLevel);
        /// <summary>
        /// Same as GetItemstransferDetails with an extra cost centre string at the end. Callers
        /// choose between the two by whether they have that code.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetItemstransferDetailsUpd(string Refno, int PLevel, int DLevel, string CCCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetItemsTransferRemarks(string Refno);
        ResponseResult<string> VerifyitemstrasnferBelowDefinelevel(DomainEntities.PurchaseDomainEntities.ItemsTransfer IC);
        ResponseResult<string> SaveItemsTransferItemsupdate(DomainEntities.PurchaseDomainEntities.ItemsTransfer Cat);
        ResponseResult<string> ReturnUpdateItemsTransfer(DomainEntities.PurchaseDomainEntities.ItemsTransfer IC);
        /// <summary>
        /// Three strings in the order user id, role id, cost centre, one more than
        /// GetCentralCostCenterMenuIT.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ToCC>> GetCentralCostCenterCodesITTO(string UID, string RID, string CC);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemsTransfer>> GetItemTransferDetailscsk(string CCode, string RID);
        ResponseResult<string> SaveCSKItemsTransfer(DomainEntities.PurchaseDomainEntities.ItemsTransfer Ind);
        #endregion
        #region Indent View
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.CostCenters>> GetCostCenterCodes(string UID, string RID);
        /// <summary>
        /// Dates are strings, so no format is enforced by the type. GetTransitGridData, by
        /// contrast, takes a DateTime.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ViewIndents>> ViewIndentGrid(string CCode, string Fdate, string TDate);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ViewIndents>> ViewIndentItemsDetails(string Indno);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ViewIndents>> ViewIndentItemstransferDetails(string Indno);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ViewIndents>> ViewIndentRemarks(string Indno);
        #endregion
        #region Trasnfer View
        /// <summary>
        /// ViewTransferGrid uses the same (CCode, Fdate, TDate) string shape as ViewIndentGrid.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Transfer>> ViewTransferGrid(string CCode, string Fdate, string TDate);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferCostCenters>> GetTransferCostCenterCodes(string UID, string RID);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Transfer>> ViewTransferItemsDetails(string Refno);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Transfer>> ViewTransferItemsRemarks(string Refno);
        #endregion
        #region Item Transfer Reciept
        /// <summary>
        /// Both ids are strings here, unlike GetSPPOCCbyUser and GetMRRForUser, which take ints.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetTransferRecieptDetails(string RoleId, string UId);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetTransferRecieptDataGrid(string Refno, string Type);
        ResponseResult<string> SaveTransferReciept(DomainEntities.PurchaseDomainEntities.TransferReciept IC);
        /// <summary>
        /// Returns a string, so the caller interprets the text result of the workflow check.
        /// </summary>
        ResponseResult<string> CheckTransferWorkflow(string Indent, string CCCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetTransferRecieptOthersDetails(string RoleId, string UID); 
       
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetTransferRecieptDataGridOthers(string Mrrno, string Type);
        /// <summary>
        /// VerifyTransferRecieptother and verifyitemtransferVendorothers take the same
        /// TransferReciept type and return a string.
        /// </summary>
        ResponseResult<string> VerifyTransferRecieptother(DomainEntities.PurchaseDomainEntities.TransferReciept tr);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetItemsTransferOtherRemarks(string Mrrno);
        ResponseResult<string> SaveVendorTransferReciept(DomainEntities.PurchaseDomainEntities.TransferReciept IC);
        ResponseResult<string> verifyitemtransferVendorothers(DomainEntities.PurchaseDomainEntities.TransferReciept tr);
        #endregion
        #region FAS SPPO Invoice
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.PONumbers>> GetPOForSPPOInvoice(string VendorCode);
        /// <summary>
        /// Returns one PODetails object for a PO number string. GetPOForSPPOInvoice above returns
        /// the list of candidate numbers for a vendor.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.PODetails> GetPODetailsForSPPOInvoice(string PONo);
        /// <summary>
        /// GetSPPOInvTaxDCA and GetSPPOInvOtherDeductionDCA have identical parameters (cost centre,
        /// tax type, invoice date, all strings), so misordered arguments compile in both.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSPPOInvTaxDCA(string CCCode,string TaxType,string Invdate);
        ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSPPOInvOtherDeductionDCA(string CCCode, string TaxType, string Invdate);
        ResponseResult<string> SaveNewSPPOInvoice(DomainEntities.PurchaseDomainEntities.SPPOInvoice InvData);
        /// <summary>
        /// Takes the same SPPOInvoice type as SaveNewSPPOInvoice and returns a string that the
        /// caller must inspect before it goes on.
        /// </summary>
        ResponseResult<string> CheckSPPOInvoiceBudget(DomainEntities.PurchaseDomainEntities.SPPOInvoice sppoInvData);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOInvoice>> GetVerificationSPPOInvoice(int RoleId);
        /// <summary>
        /// Fetch by invoice number returns a single SPPOInvoice that can be edited and passed to
        /// ApproveSPPOInvoice or UpdateSPPOInvoice.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SPPOInvoice> GetSPPOInvoiceByNo(string InvoiceNo);
        ResponseResult<string> ApproveSPPOInvoice(DomainEntities.PurchaseDomainEntities.SPPOInvoice InvData);
        ResponseResult<string> UpdateSPPOInvoice(DomainEntities.PurchaseDomainEntities.SPPOInvoice InvData);
        #endregion

        #region FAS SPPO Invoice Payment
        /// <summary>
        /// Both ids are ints, in the order role then user. The result is one UserData object, not a
        /// list.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.UserData> GetSPPOCCbyUser(int Roleid, int Userid);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOPaymentTypes>> GetSPPOPaymentTypes(string VendorType);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetSPPOPaymentVendor(string VendorType,string PaymentType);
        /// <summary>
        /// Three strings in the order vendor code, vendor type, payment type. GetPOForCashPayment
        /// adds a cost centre as the third of four.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.PONumbers>> GetPOForPayment(string VendorCode, string VendorType, string PaymentType);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOInvoice>> GetInvoiceDataForPayment(string VendorCode, string PONo, string PayType);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.InvoiceTaxDeductionDetails>> GetInvoiceTaxDeduction(string InvoiceNo);
        /// <summary>
        /// Returns one SPPOInvoicePayment for a PO number and an invoice number, the same type that
        /// the save methods below accept.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment> GetAdvancebyPO(string PONumber, string InvNumber);
        /// <summary>
        /// Four save methods take the same SPPOInvoicePayment type. The method called, not the
        /// input type, separates invoice, advance, retention and hold payments.
        /// </summary>
        ResponseResult<string> SaveNewSPPOInvoicePayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);
        ResponseResult<string> SaveNewSPPOAdvancePayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);
        ResponseResult<string> SaveNewSPPORetentionPayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);
        ResponseResult<string> SaveNewSPPOHoldPayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);

        /// <summary>
        /// The role id is an int and the payment type a string. Callers pass the same payment type
        /// value they used when saving.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment>> GetVerificationInvoiceAdvancePay(int Roleid, string paytype);

        
        #endregion 
        #region Vendor Payment
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOPaymentTypes>> GetSupplierPaymentTypes();

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment>> GetVerificationVendorPayments(int Roleid);
        /// <summary>
        /// Three string keys in the order reference number, transaction type, vendor code. A wrong
        /// order compiles because all are strings.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment> GetVerificationVendorPaybyRefno(string Refno,string Transtype,string Vendorcode);
        ResponseResult<string> ApproveVendorPayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment apprVendor);
        /// <summary>
        /// Takes int role and user ids and returns one PaymentAccess object.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.PaymentAccess> GetVendorPaymentCC(int Roleid, int Userid);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetSPPOPaymentVendorbyCC(string VendorType, string CCCode, string PaymentType);

        /// <summary>
        /// Returns data-layer CostCenter objects for the current cost centre code, the same type
        /// GetBudgetCCForSPPO returns.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.CostCenter>> GetVendorPaymentOtherCC(string CurrentCC);

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SPPOInvoice>> GetPOInvoiceForPayment(string Vendor, string PO, string type);
        /// <summary>
        /// Takes a PO number and returns the type as a string, so callers compare text rather than
        /// an enum.
        /// </summary>
        ResponseResult<string> CheckSupplierPOType(string PONo);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TLLoans>> GetTermloanForPayment();
        /// <summary>
        /// Takes a loan number string and returns a list. GetTermloanForPayment supplies the loans
        /// to choose from.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TLAgency>> GetAgencybyTermloan(string Loanno);
        ResponseResult<string> SaveInvThirdPartyPayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);


        /// <summary>
        /// Four strings in the order vendor code, vendor type, cost centre, payment type.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.PONumbers>> GetPOForCashPayment(string VendorCode, string VendorType, string CCCode, string PaymentType);
        ResponseResult<string> SaveNewSupplierAdvancePayment(DomainEntities.PurchaseDomainEntities.SPPOInvoicePayment payData);
        #endregion


        #region Supplier PO
        /// <summary>
        /// Takes no parameters and returns a single SupplierPO rather than a list.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SupplierPO> GetSupplierIndent();
        /// <summary>
        /// Returns a CheckPOType object for an indent number, not a bool, so the caller reads its
        /// members to decide.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.CheckPOType> CheckIfPartIndentExistForIndentNo(string IndentNo);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.POQuantityData>> GetSupplerPOGridData(string IndentNo);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetSupplierVendors();
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SupplierPO>> GetPreviousePODetails(string Itemcode);
        /// <summary>
        /// Takes a SupplierPO like SaveSupplierPO and returns a string for the caller to interpret.
        /// </summary>
        ResponseResult<string> CheckBudgetForSupplierPO(DomainEntities.PurchaseDomainEntities.SupplierPO supplierPO);
        ResponseResult<string> SaveSupplierPO(DomainEntities.PurchaseDomainEntities.SupplierPO poData);
        /// <summary>
        /// Cancels using only the indent number string, with no role or user parameter in the
        /// signature.
        /// </summary>
        ResponseResult<string> CancelIndent(string IndentNo);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SupplierPO>> GetVerificationSupplierPO(int Roleid);

        /// <summary>
        /// Two string keys, PO number then indent number. ApproveSupplierPO takes the same
        /// SupplierPO type.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SupplierPO> GetVerificationSupplierPObyPO(string PONo, string IndentNo);
        ResponseResult<string> ApproveSupplierPO(DomainEntities.PurchaseDomainEntities.SupplierPO poData);


        #endregion


        #region Lost/Damaged Item Approval
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.LostOrDamageItem>> GetLostOrDamageItem(string CCCode);
        /// <summary>
        /// Single-item insert takes LostOrDamageItem, while the multiple-item insert takes
        /// LostDamagedData, which is also the type returned by the verification lookups and
        /// accepted by approval.
        /// </summary>
        ResponseResult<string> InsertLostorDamageSingleItem(DomainEntities.PurchaseDomainEntities.LostOrDamageItem LDdata);
        ResponseResult<string> InsertLostorDamageMultipleItem(DomainEntities.PurchaseDomainEntities.LostDamagedData LDdata);
        ResponseResult<string> DeleteLostDamagedItem(DomainEntities.PurchaseDomainEntities.LostOrDamageItem LDdata);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.LostDamagedData>> GetVerificationLDItems(int Roleid);
        /// <summary>
        /// Fetch by reference number returns one LostDamagedData that can go back to
        /// ApproveLostDamagedItems.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.LostDamagedData> GetVerificationLDItemsbyRefno(string Refno);
        ResponseResult<string> ApproveLostDamagedItems(DomainEntities.PurchaseDomainEntities.LostDamagedData LDdata);
        #endregion
        #region Supplier PO Invoice
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.MRRNos>> GetMRRForUser(int Roleid, int Userid);
        ResponseResult<DomainEntities.PurchaseDomainEntities.MRRVendorDetails> GetVendorDetailsbyMRR(string MRRNo);
        ResponseResult<List<DataLayer.Data_Entities.TaxNo>> GetCompanyGSTNos(string Taxtype);
        /// <summary>
        /// Four string keys in the order company GST number, vendor GST number, MRR number, vendor
        /// type. Misordering compiles.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice> GetItemsbyMRRNo(string Gstno, string Vendorgstno, string Mrrno, string VendorType);
        /// <summary>
        /// Takes no parameters and returns one TransportData object.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.TransportData> GetSupplierPOTransportDCA();
        ResponseResult<List<DataLayer.Data_Entities.DCA>> GetSupplierOtherDeductionDCA(string MRRNo, string TaxType);
        /// <summary>
        /// Takes the same SupplierPOInvoice type as SaveSupplierPOInvoice and returns a string.
        /// </summary>
        ResponseResult<string> CheckSuppleirInvoiceBudget(DomainEntities.PurchaseDomainEntities.SupplierPOInvoice InvData);
        ResponseResult<string> SaveSupplierPOInvoice(DomainEntities.PurchaseDomainEntities.SupplierPOInvoice InvData);
        /// <summary>
        /// Both ids are ints, role first, as in GetMRRForUser.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice>> GetVerificationSupplierInvoice(int Roleid, int Userid);
        ResponseResult<DomainEntities.PurchaseDomainEntities.SupplierPOInvoice> GetSupplierInvoiceByNo(string InvoiceNo);
        ResponseResult<string> ApproveSupplierInvoice(DomainEntities.PurchaseDomainEntities.SupplierPOInvoice InvData);
        #endregion

        #region ExchangeIndent

        /// <summary>
        /// Returns a list for a PO number string.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ExchangeITems>> GetPOExchangeITems(string PONo);
        #endregion
        #region ViewCostcenteWiselStock
        /// <summary>
        /// ViewStockGrid and ViewStockGridNew share the signature (CCode, Cattype) and return type.
        /// Only the method name tells them apart.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.StockReport>> ViewStockGrid(string CCode, string Cattype);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.StockReport>> ViewStockGridNew(string CCode, string Cattype);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemStockCostCenters>> GetStockCostCenterCodes(string UID, string RID);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCodeCategoryTypeStock>> Getcategoriesstock();
        /// <summary>
        /// Returns ItemStockReport, a different type from StockReport above, for a cost centre and
        /// a category string.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemStockReport>> ViewItemsGrid(string CCode, string Cat);
        #endregion
        #region DailyIssue
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DailyIssueCC>> GetCostCenterCodesDI(string UID, string RID);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.ItemCategoryTypeIndent>> GetcategoriesDI();

        /// <summary>
        /// SaveIssueItems and SaveDailyIssueItems both take a DailyIssue and return a string. The
        /// method called decides the action.
        /// </summary>
        ResponseResult<string> SaveIssueItems(DomainEntities.PurchaseDomainEntities.DailyIssue Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DailyIssue>> GetItemsDailyIssueSK(string CCode, string RID);
        ResponseResult<string> DeleteDailyIssueItems(DomainEntities.PurchaseDomainEntities.DailyIssue Ind);

        ResponseResult<string> SaveDailyIssueItems(DomainEntities.PurchaseDomainEntities.DailyIssue Ind);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DailyIssue>> VerifyDailyIssueGrid(string Roleid, string Created, string Userid);
        /// <summary>
        /// Takes a transaction number and a cost centre code, both strings, in that order.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DailyIssue>> GetDailyIssueDetails(string TranNo, string CCCode);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.DailyIssue>> GetDailyIssueRemarks(string Refno);
        ResponseResult<string> ApproveDailyIssue(DomainEntities.PurchaseDomainEntities.DailyIssue IC);
        #endregion
        #region Material Receipt


        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GetTransferRecieptMultiGridDetails(string RoleId);
        /// <summary>
        /// Two strings, MRR number then PO number.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferReciept>> GridTransferRecieptMultiData(string Mrrno, string Pono);
        ResponseResult<string> SaveVendorTransferRecieptMulti(DomainEntities.PurchaseDomainEntities.TransferReciept IC);
        #endregion

        #region Bank Statement
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Banks>> GetBanks();
        /// <summary>
        /// Bank value and the two dates are strings, so no date format is enforced by the
        /// signature.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.BankStatement>> ViewBankStatementGrid(string BankVal, string FromDate, string ToDate);
        #endregion

        #region GST Search
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TDSCostCenters>> GetTDSCostCenterCodes(string UID, string RID);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.SearchCategory>> GetTDScategories();
        /// <summary>
        /// Six strings in the order cost centre, category, from date, to date, type, subdca value,
        /// returning a single TDSReportData. All are strings, so a misordered call compiles.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.TDSReportData> TDSDetailedReport(string CCVal, string Catid, string FromDate, string ToDate, string Type, string ItSdca);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Searchsubdca>> BindTDSSubdca();
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Searchitcode>> BindTDSITCode();
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.GSTNo>> GetGSTNos();
        /// <summary>
        /// Four strings: from date, to date, type, GST number.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.GSTReport>> GSTDetailedReport(string FromDate, string ToDate, string Type, string Gst);
        #endregion
        #region Vendor Payment Expiry Report
        /// <summary>
        /// Three strings in the order vendor type, cost centre, transaction type.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Vendor>> GetPendingVendorsForPayment(string VendorType, string CCCode, string Transtype);
        #endregion
        #region Transit Report
        /// <summary>
        /// The only member here that takes a DateTime. Its rows are typed as object, so callers
        /// must cast or serialize each element.
        /// </summary>
        ResponseResult<List<object>> GetTransitGridData(DateTime TomarrowDate);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.POQuantityData>> GetPODetailsforExpiry(string Pono, string TransitType);
        /// <summary>
        /// Saves a TransitDays object and returns only a string.
        /// </summary>
        ResponseResult<string> SaveTransitDays(DomainEntities.PurchaseDomainEntities.TransitDays TD);
        #endregion

        #region EmployeeAssetAllocation

        /// <summary>
        /// Nine string parameters with no type difference between them. Argument order is the only
        /// guard, so a swap compiles and sends the wrong value, and the result is a data-layer
        /// GSTConfigData.
        /// </summary>
        ResponseResult<DataLayer.Data_Entities.GSTConfigData> GetInvoiceGSTConfigDCASDCA(string CompanyGST, string VendorClientGSTNo, string InvoiceType, string Cccode, string Taxtype, string PONO, string InvDate, string Configtyp, string VendorOrClient);
        /// <summary>
        /// Two strings, tax type then the party the numbers are for, returning data-layer TaxNo
        /// like GetCompanyGSTNos.
        /// </summary>
        ResponseResult<List<DataLayer.Data_Entities.TaxNo>> GetVendorClientGSTNos(string Taxtype, string Taxfor);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>> Getemployees();
        /// <summary>
        /// Takes a prefix and a cost centre code, both strings.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> AutoCompleteEmpAsset(string prefix,string CCCode);
        ResponseResult<string> SaveAssetItems(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation Cat);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> GetItemCodesbyempid(string EmpRefno);
        ResponseResult<string> DeleteEmpAssetItem(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation Ind);
        ResponseResult<string> SaveEmployeeAssets(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation Ind);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> VerifyEmployeeAssetAllocationGrid(string Roleid, string Created, string Userid);
        /// <summary>
        /// Two strings, allocation reference then role id.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> ViewemployeeAssetitemsDetailsVerify(string AllRefno, string Roleid);
        /// <summary>
        /// ApproveAssetAllocation and ApproveAssetDeAllocation take the same
        /// EmployeeAssetAllocation type. The method called selects the action.
        /// </summary>
        ResponseResult<string> ApproveAssetAllocation(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation IC);



        //DeallocationAsset
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>> GetDeAllocationemployees();
        /// <summary>
        /// The deallocation members take and return EmployeeAssetAllocation, the same type as
        /// allocation.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> GetDeItemCodesbyempid(string EmpRefno);
        ResponseResult<string> SaveEmployeeAssetsDeAllocation(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation Ind);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> VerifyEmployeeAssetDeAllocationGrid(string Roleid, string Created, string Userid);
        /// <summary>
        /// Same shape as ViewemployeeAssetitemsDetailsVerify: a reference string and a role string.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> ViewempAssetDeAllocationitemsDetailsverify(string DeAllRefno, string Roleid);
        ResponseResult<string> ApproveAssetDeAllocation(DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation IC);

        //viewassetAsset
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.Employees>> GetEmployeeRepDetails(string Id);
        /// <summary>
        /// Two strings, employee reference then type.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.EmployeeAssetAllocation>> ViewemployeeitemsDetails(string EmpRefno, string Type);
        #endregion


        #region Vendor TDS Payment

        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TdsCodes>> GetAllTdsCodes();
        #endregion
        #region Cash Voucher Report
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.CVCCCodes>> GetCashvoucherCCs();
        /// <summary>
        /// Cost centre value and the two dates are strings.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.CashVoucher>> CashVoucherReportGrid(string CCVal, string FromDate, string ToDate);
        #endregion
        #region TDS Payment
        /// <summary>
        /// Takes the same VendorTDSPayment type as SaveTDSPayment and returns a string for the
        /// caller to interpret.
        /// </summary>
        ResponseResult<string> CheckTDSbudget(DomainEntities.PurchaseDomainEntities.VendorTDSPayment TDSPay);
        ResponseResult<string> SaveTDSPayment(DomainEntities.PurchaseDomainEntities.VendorTDSPayment TDSPay);
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.VendorTDSPayment>> GetVerificationTDSPayment(int Roleid);
        /// <summary>
        /// Returns TDSPayData, a different type from the VendorTDSPayment that ApproveTDSPayment
        /// accepts, so the caller must map between them before approving.
        /// </summary>
        ResponseResult<DomainEntities.PurchaseDomainEntities.TDSPayData> GetTDSPaymentbyNo(string Transactionno);
        ResponseResult<string> ApproveTDSPayment(DomainEntities.PurchaseDomainEntities.VendorTDSPayment apprTDS);
        #endregion
        /// <summary>
        /// Two strings, transaction number then cost centre. These last three members sit outside
        /// any region.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.TransferNote>> GetSearchListTransactions(string TranNo, string CCCode);
        /// <summary>
        /// Takes no parameters, so the report is not narrowed by bank or date range as
        /// ViewBankStatementGrid is.
        /// </summary>
        ResponseResult<List<DomainEntities.PurchaseDomainEntities.BankStatement>> ViewBankReport();
        /// <summary>
        /// Returns the rate for a tax type as a string, so callers that compute with it must parse
        /// the text into a number.
        /// </summary>
        ResponseResult<string> GetTaxRate(string Taxtype);
    }

}

/*
 * Declares the business-layer contract through which callers create, read, amend, verify, approve
 * and close accounting records: CCs, DCAs, clients, purchase orders, invoices, bank and cash
 * transactions, loans, FDs, ledgers, users and workflow settings. Nearly every member wraps its
 * result in ResponseResult<T>, where T is a domain entity, a list of them, a string, a bool, an
 * int or a decimal; a few near the end return a bare bool. Many records follow one shape: a save
 * and an update that take a single entity type, a list fetched for a role, one record fetched by
 * id or code, and an approve call. The interface holds no state and fixes no call order; those are
 * left to its implementations and callers.
 */
using EltaLin.BusinessLayer.DomainEntities;
using EltaLin.BusinessLayer.DomainEntities.ReportsDomainEntities;
using System;
using System.Collections.Generic;

namespace EltaLin.BusinessLayer.Interfaces
{
    /// <summary>
    /// Any implementation must supply each member below. Callers are written against this
    /// interface, so changing a signature here breaks every implementation and every call site at
    /// compile time. Changing what a string or bool payload means breaks them silently instead.
    /// </summary>
    public interface IAccountBusinessInterface
    {
        /// <summary>
        /// Reports its outcome as a string payload, while other create members such as AddNewPO
        /// return Boolean, so code that handles results generically cannot treat all save calls
        /// alike.
        /// </summary>
        ResponseResult<string> SaveNewCostCenter(AddCostCenter newCostCenter);

        /// <summary>
        /// Takes no filter and returns AddCostCenter records, the same type SaveNewCostCenter
        /// accepts, so a save followed by a list read uses one entity shape.
        /// </summary>
        ResponseResult<List<AddCostCenter>> GetCostCenterDetails();

        /// <summary>
        /// Returns a list of CCDetails rather than a bool. How a match is signalled is left to the
        /// implementation, so callers must inspect the list instead of reading a flag.
        /// </summary>
        ResponseResult<List<CCDetails>> CheckCCCodeExist(string CCCode);

        /// <summary>
        /// The same AddBankDetails type is passed to SaveNewBankDetails, UpdateBankDetails and
        /// CloseBankAccounts. Which fields matter for each call is decided by the implementation,
        /// not by separate input types.
        /// </summary>
        ResponseResult<string> SaveNewBankDetails(AddBankDetails newBankDetails);

        ResponseResult<List<AddBankDetails>> GetAllBankDetails();

        ResponseResult<string> UpdateBankDetails(AddBankDetails newBankDetails);

        ResponseResult<string> CloseBankAccounts(AddBankDetails closeBankAcc);

        ResponseResult<string> SaveNewClient(AddClient addClient);

        ResponseResult<string> SaveNewSubClient(AddSubClient addSubClient);

        ResponseResult<List<State>> GetStatesList();

        ResponseResult<List<CCTypes>> GetCostCenterTypes();

        /// <summary>
        /// Returns CCTypesGeneral elements, while GetCostCenterTypes and GetCostCenterTypesnew
        /// return CCTypes, so the results of these lookups are not interchangeable.
        /// </summary>
        ResponseResult<List<CCTypesGeneral>> GetCostCenterTypesgeneral();

        ResponseResult<List<CC_SubTypes>> GetCostCenterSubTypes();

        ResponseResult<List<CC_FinancialYear>> GetCCFinancialYear();

        /// <summary>
        /// The type id arrives here as a string, while GetBudgetDCADetails and
        /// GetBudgetAssignedCCByCCType take an int type id, so a caller holding one form must
        /// convert it before calling the other. The name is overloaded further down by a
        /// parameterless GetCostCenters that returns CCodes instead of CostCenter.
        /// </summary>
        ResponseResult<List<CostCenter>> GetCostCenters(string CCTypeID, string SubType);

        ResponseResult<string> SaveCCAssignedBudget(AssignCCBudget assingCCandDCABudget);

        /// <summary>
        /// The four string parameters come in the order Roleid, FnYear, CCSubType, CCType. Because
        /// they share one type, swapped arguments still compile. For example, passing a year into
        /// the Roleid slot raises no error, so call sites must follow this order exactly.
        /// </summary>
        ResponseResult<List<CCDetails>> GetCCDetails(string Roleid, string FnYear, string CCSubType, string CCType);

        /// <summary>
        /// Looks up by an int CCid and returns one AddCostCenter. GetCCDetailsbyId further down
        /// takes the id as a string and returns a list of CostCenterType, so the two are not
        /// substitutes for each other.
        /// </summary>
        ResponseResult<AddCostCenter> GetCCDetailsForGridbyId(int CCid);

        ResponseResult<List<BasicDCADetails>> GetBudgetDCADetails(int CcTypeID);

        /// <summary>
        /// DCA budget entry paths each need their own input type: DCABudgetDetails here,
        /// UpdateDCABudget for UpdateDCAAssignedBudget and AssignDCABudget for
        /// AssignDCABudgetFromAmendment.
        /// </summary>
        ResponseResult<string> SaveDCAAssignedBudget(DCABudgetDetails assingDCABudget);

        ResponseResult<string> UpdateDCAAssignedBudget(UpdateDCABudget updateDcaBudget);

        ResponseResult<List<CCDetails>> GetBudgetCostCenters();

        /// <summary>
        /// Mixes three strings with an int in the order CCCode, Subtype, Year, CCTypeId. The CC
        /// type id is an int here but a string in GetCCDetails.
        /// </summary>
        ResponseResult<List<DCABudgetDetails>> GetDCABudgetDetails(string CCCode, string Subtype, string Year, int CCTypeId);

        /// <summary>
        /// SaveCCAmendBudget and UpdateCCAmendBudget both take AmendCCBudget and return string, so
        /// a new amendment and a correction to one share a single entity shape.
        /// </summary>
        ResponseResult<string> SaveCCAmendBudget(AmendCCBudget amendCCBudget);

        ResponseResult<List<CCDetails>> GetBudgetAssignedCC();

        ResponseResult<List<CCDetails>> GetBudgetAssignedCCByID(string CCCode, string Year);

        /// <summary>
        /// The single, multiple, temp and delete amendment calls all take AmendDCABudget but return
        /// different results. SaveSingleDCAAmendBudget and MultipleDCAAmend return string,
        /// DeleteDCAAmendBudget returns Boolean and AmendDCABudgetTemp returns bool, so each result
        /// is unwrapped differently.
        /// </summary>
        ResponseResult<string> SaveSingleDCAAmendBudget(AmendDCABudget amendDcaBudget);

        /// <summary>
        /// Filters by CCCode alone with no year, unlike GetBudgetAssignedCCByID, which pairs CCCode
        /// with Year.
        /// </summary>
        ResponseResult<List<AmendDCABudget>> GetAmendedDCA(string CCCode);

        ResponseResult<Boolean> DeleteDCAAmendBudget(AmendDCABudget amendDcaBudget);

        ResponseResult<string> MultipleDCAAmend(AmendDCABudget amendDcaBudget);

        /// <summary>
        /// Takes four strings in the order CCCode, CCtype, SubType, FnYear. The year is last here
        /// but second in GetCCDetails, so similar calls do not share an argument order.
        /// </summary>
        ResponseResult<List<DCA>> GetUnAmendedDCAByCCID(string CCCode, string CCtype, string SubType, string FnYear);

        ResponseResult<string> AssignDCABudgetFromAmendment(AssignDCABudget assingDCABudget);

        ResponseResult<List<CostCenter>> GetBudgetAssignedCCByCCType(int CCtypeId, string SubType, string FnYear);

        ResponseResult<List<CostCenter>> GetAllCostCenters();

        ResponseResult<List<CostCenter>> GetAmendCostCenters();

        ResponseResult<List<Client>> GetAllClients();

        ResponseResult<List<SubClient>> GetSubClientsbyClientID(string clientcode);

        /// <summary>
        /// AddNewPO, SaveAmendPO, UpdateClientPO and UpdateAmendPO all take ClientNewAndAmendPO and
        /// return Boolean, so a new PO and an amendment share one entity and one result shape.
        /// </summary>
        ResponseResult<Boolean> AddNewPO(ClientNewAndAmendPO clientPo);

        ResponseResult<List<ClientPO>> GetPobyCC(string CCcode);

        ResponseResult<Boolean> SaveAmendPO(ClientNewAndAmendPO clientPo);

        ResponseResult<List<viewcostcenter>> GetCCDetailsbyCcCode(String CcCode);

        /// <summary>
        /// Returns List&lt;Check&gt;, while CheckSubClientbyClientCodebyRoleid adds a role id and
        /// returns List&lt;CheckSubClient&gt;, so the two checks produce different element types.
        /// </summary>
        ResponseResult<List<Check>> CheckSubClientbyClientCode(string ClientCode);

        ResponseResult<List<AddClient>> GetAllClientDetails();

        ResponseResult<List<AddClient>> GetClientDetailsbyCode(string clientcode);

        ResponseResult<List<ClientTax>> GetTaxesForClient(string clientcode);

        /// <summary>
        /// Takes a whole AddClient rather than a key. Which of its fields identify the GST entry to
        /// remove is decided by the implementation.
        /// </summary>
        ResponseResult<Boolean> DeleteClientGST(AddClient addClient);

        /// <summary>
        /// Both this member and GetSubClientsbyClientID return List&lt;SubClient&gt; for a
        /// client-code string, so either compiles wherever the other is used.
        /// </summary>
        ResponseResult<List<SubClient>> GetSubClientbyClientCode(string ClientCode);

        ResponseResult<List<AddSubClient>> GetSubClientDtails(string ClientCode, string Subclient);

        ResponseResult<string> UpdateSubClientDetails(AddSubClient addSubClient);

        ResponseResult<string> UpdateClient(AddClient addClient);

        ResponseResult<List<CCSubType>> GetCCSubTypes();

        ResponseResult<List<CCTypes>> GetInvoiceType();

        ResponseResult<List<CostCenter>> GetCostCenterbySubType(string SubType);

        /// <summary>
        /// The invoice type comes before the CC code. GetSubClientsbyClient keeps InvType and
        /// CcCode in the same first two positions and adds Clientcode third.
        /// </summary>
        ResponseResult<List<Client>> GetClientbyCostCenter(string InvType ,string CcCode);

        ResponseResult<List<SubClient>> GetSubClientsbyClient(string InvType,string CcCode,string Clientcode);

        /// <summary>
        /// The order changes here to SubClient, CcCode, Clientcode, with the client code last
        /// rather than third after InvType as in the two members above.
        /// </summary>
        ResponseResult<List<ClientPO>> GetSubClientPOForInvoice(string SubClient, string CcCode, string Clientcode);

        /// <summary>
        /// invdate is a string, so its format is not checked by the type system. GetMiscPrinTaxDCA
        /// and GetUnsLoanDedDCA also take dates as strings, while GetPartialFdDca and
        /// CheckBalanceofIntFdDca take DateTime.
        /// </summary>
        ResponseResult<List<DCA>> GetClientInvTaxDCA(string CcCode, string TaxType, string invdate);

        ResponseResult<List<SubDCA>> GetSubDCAbyDCA(string DCACode);

        ResponseResult<List<TaxNo>> GetClientInvTaxNos(string DCACode, string Taxtype);

        /// <summary>
        /// Creation returns Boolean, ApproveClientInvoice returns string and
        /// UpdateClientInvoiceCreation returns Boolean again, so the invoice lifecycle mixes result
        /// types.
        /// </summary>
        ResponseResult<Boolean> SaveClientInvoiceCreation(ClientInvoiceCreation clinetInv);

        /// <summary>
        /// Both this member and GetClientInvType take no input and return CCInvoiceType lists,
        /// while GetInvoiceType returns CCTypes.
        /// </summary>
        ResponseResult<List<CCInvoiceType>> GetClientPaymentInvType();

        ResponseResult<List<BankDetails>> GetBankDetails();

        ResponseResult<List<ClientPO>> GetClientInvPObyCC(string CCCode);

        /// <summary>
        /// Invoices are selected by the pair CCCode and PONo, so the PO number alone does not
        /// identify them through this member.
        /// </summary>
        ResponseResult<List<ClientInvoice>> GetClientInvNobyCCPO(string CCCode, string PONo);

        /// <summary>
        /// Keys the invoice by an int InvId, while GetClientInvTaxDetailsbyInvno and
        /// GetVerificationClientInvoicebyNo key invoice data by a string invoice number.
        /// </summary>
        ResponseResult<List<ClientInvoiceCreation>> GetClientInvDetailsbyId(int InvId);

        ResponseResult<List<ClientTaxes>> GetClientInvTaxDetails(int InvId);

        ResponseResult<List<CostCenter>> GetCCForCleintInvDeduction(string CCCode);

        ResponseResult<List<DCA>> GetDCAForCleintInvDeduction(string CcCode);

        /// <summary>
        /// Takes an id string, while the bycode variant below takes a DCA code string. Both return
        /// List&lt;SubDCA&gt;, so passing a code to this member still compiles.
        /// </summary>
        ResponseResult<List<SubDCA>> GetSubDCAForCleintInvDeduction(string DCAid);

        ResponseResult<List<SubDCA>> GetSubDCAForCleintInvDeductionbycode(string DCACode);

        ResponseResult<string> SaveClientInvoiceRecievable(ClientRecievables clinetRec);

        ResponseResult<List<PaymentTypes>> GetPaymentTypes();

        ResponseResult<List<CostCenterType>> GetCCDetailsbyId(string CCid);

        /// <summary>
        /// UpdateCCStatus, UpdateCostCenter and CloseCostCenter all accept AddCostCenter, the same
        /// type used for creation and approval.
        /// </summary>
        ResponseResult<string> UpdateCCStatus(AddCostCenter updateCostCenter);

        ResponseResult<string> UpdateCostCenter(AddCostCenter updateCostCenter);

        ResponseResult<string> CloseCostCenter(AddCostCenter addCostCenter);

        ResponseResult<List<AddCostCenter>> GetCCExtraDetailsbyId(int CCid, string cctype);

        ResponseResult<bool> AmendDCABudgetTemp(AmendDCABudget amendDcaBudget);

        /// <summary>
        /// The retention lookups add one key at a time in a fixed leading order: client code, then
        /// sub client code, then CCCode, then PO. SaveClientRetentionPayment then takes a
        /// RetentionPayment. The hold-payment members below repeat the same key sequence.
        /// </summary>
        ResponseResult<List<Client>> GetRetentPayInvClients();

        ResponseResult<List<SubClient>> GetRetentPayInvSubClients(string clientcode);

        ResponseResult<List<CostCenter>> GetRetentPayInvCCbyClients(string ClientCode,string SClientcode);

        ResponseResult<List<ClientPO>> GetRetentPayInvPO(string ClientCode, string SClientcode,string CCCode);

        ResponseResult<List<ClientInvoiceCreation>> GetRetentPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO);

        ResponseResult<string> SaveClientRetentionPayment(RetentionPayment retPay);

        /// <summary>
        /// Cheque numbers are keyed by a bank name string rather than a numeric bank id.
        /// </summary>
        ResponseResult<List<BankchequeNos>> GetChequeNos(string bankname);

        ResponseResult<List<Client>> GetHoldPayInvClients();

        ResponseResult<List<SubClient>> GetHoldPayInvSubClients(string clientcode);

        ResponseResult<List<CostCenter>> GetHoldPayInvCCbyClients(string ClientCode, string SClientcode);

        ResponseResult<List<ClientPO>> GetHoldPayInvPO(string ClientCode, string SClientcode, string CCCode);

        ResponseResult<List<ClientInvoiceCreation>> GetHoldPayInvDetails(string ClientCode, string SClientcode, string CCCode, string PO);

        ResponseResult<string> SaveClientHoldPayment(HoldPayment holdPay);

        ResponseResult<List<Client>> GetAdvPayPOClients();

        ResponseResult<List<SubClient>> GetAdvPayPOSubClients(string ClientCode);

        /// <summary>
        /// Unlike the retention and hold CC lookups, this advance-payment CC lookup takes only the
        /// sub client code, with no client code before it.
        /// </summary>
        ResponseResult<List<CostCenter>> GetAdvPayPOCC(string SubClientCode);

        ResponseResult<List<ClientPO>> GetAdvPayPO(string ClientCode, string SubClientCode, string CCcode);

        ResponseResult<string> SaveClientAdvancePayment(AdvancePayment advPay);

        ResponseResult<List<DCA>> GetDCAByCC(string CCCode);

        ResponseResult<string> SaveGeneralPayment(GeneralPayment generalPay);

        ResponseResult<string> SaveNewUnsecuredLoan(UnSecuredLoan newUnsLoan);

        ResponseResult<List<UnsecuredLoanNumbers>> GetUnsecuredLoanNumbers();

        /// <summary>
        /// Loan details are fetched by an int Loanid, while GetLoanReturnDate and
        /// GetLoanReturnAmount key by a string loan number.
        /// </summary>
        ResponseResult<List<UnSecuredLoan>> GetUnsecuredLoanDetails(int Loanid);

        ResponseResult<List<UnSecuredLoan>> GetLoanReturnDate(string LoanNumber);

        /// <summary>
        /// Returns a single decimal inside the wrapper rather than a list of records.
        /// </summary>
        ResponseResult<decimal> GetLoanReturnAmount(string loanno);

        ResponseResult<List<DCA>> GetUnsLoanDedDCA(string loandate);

        ResponseResult<List<CashpaymentCostCenter>> GetCashCostCenter();

        /// <summary>
        /// Returns the same CashpaymentCostCenter element type as GetCashCostCenter but is filtered
        /// by an id and a Type string.
        /// </summary>
        ResponseResult<List<CashpaymentCostCenter>> GetCashCostCenternew(String id, String Type);

        ResponseResult<List<CashpaymentAccountHead>> GetCashDetailhead(String id);

        ResponseResult<List<GeneralPayablebyCash>> GetCCCash(String id);

        ResponseResult<List<CashpaymentSubAccountHead>> GetCashSubDetailhead(String id);

        /// <summary>
        /// Savegeneralcashpayments and SaveUpdategeneralcashpayments both take
        /// GeneralPayablebyCash. GetgeneralpayablebycashupdateionbyId returns that type by voucher
        /// number, so a record read for update has the type these save members accept.
        /// </summary>
        ResponseResult<string> Savegeneralcashpayments(GeneralPayablebyCash newcashpaymentdetails);

        ResponseResult<string> SaveUpdategeneralcashpayments(GeneralPayablebyCash newcashpaymentdetails);
        ResponseResult<List<CashTransferCostCenter>> GettransferCostCenter(String cccode);

        ResponseResult<string> Savecccashtransfer(CCCashTransfer newccccashtransferdetails);

        ResponseResult<string> Savebankwithdrawl(Withdrawal newbankwithdrawldetails);

        ResponseResult<List<BankDepositCostCenter>> GetBankdepositCostCenter();

        ResponseResult<List<BankDepositCostCenterAmount>> GetCCAmounts(String CC);

        /// <summary>
        /// Adds BankTranId as a string, while GetVerificationdepositbyId and GetReturndepositbyId
        /// take BankTranId as an int.
        /// </summary>
        ResponseResult<List<BankDepositCostCenterAmount>> GetCCAmountsNew(String CC,String BankTranId);

        ResponseResult<List<BankDetails>> GetBankDetailsfordeposit();

        ResponseResult<string> Saveccbanktranferdetails(Deposit newccbanktransferdetails);

        ResponseResult<string> Savebanktransfer(BankTransfer newbanktransferdetails);

        ResponseResult<List<CostCenter>> GetCashBookPaidAgainstCC();

        /// <summary>
        /// The cash book lookups take CCCode and PaidAgainstCC. GetCashBookSDCA places DCACode
        /// between them, so its second argument is not the PaidAgainstCC value.
        /// </summary>
        ResponseResult<List<CostCenter>> GetCashBookPaidToCC(String CCCode);

        ResponseResult<List<DCA>> GetCashBookDCA(String CCCode, String PaidAgainstCC);

        ResponseResult<List<SubDCA>> GetCashBookSDCA(String CCCode, String DCACode, String PaidAgainstCC);

        ResponseResult<List<ITCodes>> GetCashBookITCodes(String CCCode, String PaidAgainstCC);

        /// <summary>
        /// GetCashVocherRepostDetails, GetCashVocherRepostTotal and GetCashVocherRepostDetailsGroup
        /// share one GetCashVocher input, so one filter object can request details, totals and
        /// grouped rows.
        /// </summary>
        ResponseResult<List<CashBook>> GetCashVocherRepostDetails(GetCashVocher getCashvocher);

        ResponseResult<List<CashBookTotal>> GetCashVocherRepostTotal(GetCashVocher getCashvocher);

        ResponseResult<List<NaturOfGroups>> GetNatureofGroups();

        ResponseResult<List<IncomeExpAccountHead>> GetIncomeExpenditureAccountHeads();

        /// <summary>
        /// SaveUpdateMasterGroup and UpdateMasterGroup both take MasterGroup and return string.
        /// Which one a caller uses decides which implementation path runs.
        /// </summary>
        ResponseResult<string> SaveUpdateMasterGroup(MasterGroup masterGroup);
        
        ResponseResult<List<MasterGroup>> GetAllMasterGroupDetials();

        ResponseResult<string> UpdateMasterGroup(MasterGroup masterGroup);

        /// <summary>
        /// Returns List&lt;MasterGroup&gt;, while GetMasterGroup further down returns
        /// List&lt;Group&gt;, so the two group lists have different element types.
        /// </summary>
        ResponseResult<List<MasterGroup>> GetGroups();

        /// <summary>
        /// Sub groups and child groups share the SubGroup type. SaveSubGroup and SaveChildGroup,
        /// and likewise UpdateSubGroup and UpdateChildGroup, accept identical input.
        /// </summary>
        ResponseResult<string> SaveSubGroup(SubGroup subGroup);

        ResponseResult<string> UpdateSubGroup(SubGroup subGroup);

        ResponseResult<List<SubGroup>> GetAllSubGroupDetials();

        ResponseResult<List<SubGroup>> GetSubGroupsForChildGroup();

        ResponseResult<string> SaveChildGroup(SubGroup subGroup);

        ResponseResult<string> UpdateChildGroup(SubGroup subGroup);

        ResponseResult<List<SubGroup>> GetAllChildGroupDetails();

        ResponseResult<string> SaveITCode(ITCode itcode);

        ResponseResult<List<ITCode>> GetAllItCodeDetails();

        /// <summary>
        /// Like CheckCCCodeExist, it returns a list rather than a bool, so the caller reads the
        /// outcome from the returned items.
        /// </summary>
        ResponseResult<List<ITCode>> CheckITCodeExist(string Itcode);

        ResponseResult<string> EditITCode(ITCode itcode);

        /// <summary>
        /// Returns DCA elements, while GetAllDCAs returns DCAdetails, so the two DCA lists differ
        /// in shape.
        /// </summary>
        ResponseResult<List<DCA>> GetAllDCA();

        /// <summary>
        /// General and GST taxes share the CreateTaxes type for save, list, update and approval.
        /// </summary>
        ResponseResult<string> SaveGeneralTax(CreateTaxes createTax);

        ResponseResult<List<CreateTaxes>> GetAllGeneralTaxDetials();

        ResponseResult<string> UpdateGeneralTax(CreateTaxes createTax);

        ResponseResult<string> SaveGstTax(CreateTaxes createTax);

        ResponseResult<List<CreateTaxes>> GetAllGstTaxDetials();

        ResponseResult<string> UpdateGstTax(CreateTaxes createTax);

        ResponseResult<List<Group>> GetMasterGroup();

        ResponseResult<List<SubGroup>> GetSubGroup(string GropupId);

        /// <summary>
        /// Takes Groupid as a string but Subgroupid as an int, followed by Ledgertype as a string.
        /// </summary>
        ResponseResult<List<LedgerAccHead>> GetLedgerAccHeads(string Groupid, int Subgroupid, string Ledgertype);

        /// <summary>
        /// SaveLedger and EditLedger take LedgerCreation, while GetAllLedgerDetails returns
        /// LedgerDetails, so a caller maps between the two types when editing a listed ledger.
        /// </summary>
        ResponseResult<string> SaveLedger(LedgerCreation ledg);

        ResponseResult<List<LedgerDetails>> GetAllLedgerDetails();

        ResponseResult<string> EditLedger(LedgerCreation ledg);

        ResponseResult<List<GroupsTree>> GetGroupsTreeDetials();

        ResponseResult<List<UserRole>> GetUserRoles();

        /// <summary>
        /// NewUsers is the input for SaveNewUser, UpdateUser, UpdateLeftEmployee, SaveEmpRoleAssign
        /// and UpdateEmpRoleAssign. GetAllUserDetails returns Users, and UpdatePassword takes
        /// Users.
        /// </summary>
        ResponseResult<string> SaveNewUser(NewUsers usr);

        ResponseResult<List<Users>> GetAllUserDetails();

        ResponseResult<string> UpdateUser(NewUsers usr);

        ResponseResult<List<LedgerAccHead>> GetLedgerAccHeadsbyLedgerType(string Ledgertype);

        ResponseResult<List<MasterGroup>> GetGroupsForLedger(string Ledgertype,string AccHead,string AccHeadRef);

        /// <summary>
        /// Takes Ledgertype, AccHead, AccHeadRef and Groupid in that order, with the first three
        /// matching GetGroupsForLedger. A parameterless overload with the same name appears further
        /// down.
        /// </summary>
        ResponseResult<List<SubGroup>> GetSubGroupsForLedger(string Ledgertype, string AccHead, string AccHeadRef,string Groupid);

        /// <summary>
        /// SaveOpenFD, SaveParitalFD and SaveFDInterest all take FDPayments, so one entity carries
        /// opening, partial and interest entries.
        /// </summary>
        ResponseResult<string> SaveOpenFD(FDPayments fdPay);

        ResponseResult<List<FDNumber>> GetFDNumbers();

        ResponseResult<List<FDPayments>> GetFDDetailsbyFdno(string Fdno);

        ResponseResult<List<DCA>> GetPartialFdDca(DateTime closingdate);

        /// <summary>
        /// Returns a list even though it is keyed by a single Fdno.
        /// </summary>
        ResponseResult<List<FDPayments>> GetFDLastTransaction(string Fdno);

        ResponseResult<string> SaveParitalFD(FDPayments fdPay);

        ResponseResult<string> SaveFDInterest(FDPayments fdPay);

        /// <summary>
        /// Takes the interest date as a DateTime, followed by the DCA code and the CC code as
        /// strings.
        /// </summary>
        ResponseResult<List<DCABalance>> CheckBalanceofIntFdDca(DateTime Intdate, string IntDCACode,string IntCC);

        /// <summary>
        /// Takes no input and returns one FDIntDeductionData object rather than a list.
        /// </summary>
        ResponseResult<FDIntDeductionData> GetFDIntDeductionData();

        /// <summary>
        /// Both the role id and the UID are strings here.
        /// </summary>
        ResponseResult<List<AddCostCenter>> GetApprovalCostCenterDetails(string RoleId,string UID);

        ResponseResult<string> ApproveCostCenter(AddCostCenter approveCC);

        ResponseResult<AddCostCenter> GetApprovalCCbyCC(string CCCode);

        ResponseResult<List<ITCode>> GetApprovalItCodes(string Roleid);

        ResponseResult<ITCode> GetApprovalItCodeDetailsbyId(int id);

        ResponseResult<string> ApproveITCode(ITCode apprItcode);

        ResponseResult<List<AssignCCBudget>> GetVerificationCCBudget(string Roleid,string UID);

        /// <summary>
        /// Keyed by an int BudgetId, it returns a list of CCDetails, while GetCCBudgetbyId takes
        /// the same kind of int key and returns a single AssignCCBudget.
        /// </summary>
        ResponseResult<List<CCDetails>> GetApprovalCBudgetbyid(int BudgetId);

        ResponseResult<string> ApproveCostCenterBudget(AssignCCBudget apprccBudget);

        ResponseResult<AssignCCBudget> GetCCBudgetbyId(int Budgetid);

        ResponseResult<string> UpdateCCBudget(AssignCCBudget updateBudget);

        ResponseResult<List<AmendCCBudget>> GetApprovalCCAmendBudgetCDetails(string RoleId,string UID);

        /// <summary>
        /// Needs both AmendId and AmendType, so the int id alone does not select the amendment.
        /// </summary>
        ResponseResult<AmendCCBudget> GetApprovalCCAmendBudgetById(int AmendId,string AmendType);

        ResponseResult<string> ApproveCostCenterBudgetAmend(AmendCCBudget apprccAmend);

        ResponseResult<string> UpdateCCAmendBudget(AmendCCBudget amendCCBudget);

        ResponseResult<List<CCDetails>> GetVerificationDCABudgets(string Roleid, string Uid);

        /// <summary>
        /// Takes RoleId as an int after three strings, while GetVerificationDCABudgets takes its
        /// role id as a string.
        /// </summary>
        ResponseResult<List<DCABudgetDetails>> GetVerifyDCABudgetbyId(string CCCode, string Year, string CCType,int RoleId);

        ResponseResult<AssignDCABudget> GetDCABudgetUpdationbyId(string CCCode, string Year, string CCType);

        ResponseResult<string> ApproveDCABudget(DCABudgetDetails apprDcaBudget);

        /// <summary>
        /// Takes no role or user filter, unlike GetVerificationDCAAmends directly below.
        /// </summary>
        ResponseResult<List<CCDetails>> GetVerificationDCAAmendBudgets();

        ResponseResult<List<AmendDCABudget>> GetVerificationDCAAmends(string Roleid,string Userid);

        /// <summary>
        /// Takes four strings ending with Status, so the status value is part of the lookup key.
        /// </summary>
        ResponseResult<AmendDCABudget> GetVerifyDCABudgetAmendbyId(string CCCode, string Fyear, string Ctype,string Status);

        ResponseResult<List<AmendDCABudgetGrid>> GetDCABudgetAmendgrid(string CCCode, string Fyear,string Status);

        ResponseResult<string> ApproveDCABudgetAmend(AmendDCABudget apprDcaAmend);

        ResponseResult<string> UpdateApprovalDCABudgetAmend(AmendDCABudget apprDcaAmend);

        /// <summary>
        /// Client verification follows the list, fetch and approve shape: a list by a string
        /// Roleid, one AddClient by code, and ApproveClient taking that same type.
        /// </summary>
        ResponseResult<List<AddClient>> GetVerifyClientDetails(string Roleid);

        ResponseResult<AddClient> GetVerifyClientDetailsbyCode(string ClientCode);

        ResponseResult<string> ApproveClient(AddClient apprClient);

        ResponseResult<List<CreateTaxes>> GetVerifyClientTaxes(string ClientCode);

        ResponseResult<List<AddSubClient>> GetVerificationSubClient(string Roleid);

        ResponseResult<AddSubClient> GetVerificationSubClientbycode(string SubClientcode);

        ResponseResult<string> ApproveSubClient(AddSubClient apprSubclient);

        ResponseResult<List<ClientNewAndAmendPO>> GetVerificationClientPO(string Roleid);
        
        /// <summary>
        /// PO verification fetches by a string PoNumber, and the amendment variant by a string
        /// Amendpono.
        /// </summary>
        ResponseResult<ClientNewAndAmendPO> GetVerificationClientPObyNo(string PoNumber);

        ResponseResult<string> ApproveClientPO(ClientNewAndAmendPO apprClientPO);

        ResponseResult<Boolean> UpdateClientPO(ClientNewAndAmendPO clientPo);

        ResponseResult<List<ClientNewAndAmendPO>> GetVerificationClientPOAmend(string Roleid);

        ResponseResult<ClientNewAndAmendPO> GetVerificationClientPOAmendbyno(string Amendpono);

        ResponseResult<string> ApproveClientPOAmend(ClientNewAndAmendPO apprAmendPO);

        ResponseResult<Boolean> UpdateAmendPO(ClientNewAndAmendPO clientPo);

        /// <summary>
        /// Bank verification fetches by an int Bankid, while the list takes its role id as a
        /// string.
        /// </summary>
        ResponseResult<List<AddBankDetails>> GetVerificationBankAccounts(string RoleId);

        ResponseResult<AddBankDetails> GetVerificationBankbyid(int Bankid);

        ResponseResult<string> ApproveBankAccounts(AddBankDetails apprBankAcc);

        ResponseResult<string> UpdateReturnedbankAcc(AddBankDetails updateBank);

        ResponseResult<List<CreateTaxes>> GetVerificationGstTaxes(string Roleid);

        ResponseResult<CreateTaxes> GetVerificationGstTaxebyid(int Taxid);

        ResponseResult<string> ApproveTaxGST(CreateTaxes apprGst);

        ResponseResult<List<CreateTaxes>> GetVerificationGeneralTaxes(string Roleid);

        ResponseResult<CreateTaxes> GetVerificationGeneralTaxesbyid(int Taxid);

        ResponseResult<string> ApproveTaxGeneral(CreateTaxes apprGeneraltax);

        ResponseResult<List<MasterGroup>> GetVerificationMasterGroups(string Roleid);

        /// <summary>
        /// The master group is fetched by a string GroupId, while GetVerificationSubGroupbyId and
        /// GetVerificationChildGroupbyId take an int Id.
        /// </summary>
        ResponseResult<MasterGroup> GetVerificationMasterGroupsbyid(string GroupId);

        ResponseResult<string> ApproveMasterGroup(MasterGroup apprMastergroup);

        ResponseResult<List<SubGroup>> GetVerificationSubGroupDetials(string Roleid);

        ResponseResult<SubGroup> GetVerificationSubGroupbyId(int Id);

        ResponseResult<string> ApproveSubGroup(SubGroup apprsubgroup);

        ResponseResult<List<SubGroup>> GetVerificationChildGroups(string Roleid);

        ResponseResult<SubGroup> GetVerificationChildGroupbyId(int Id);

        /// <summary>
        /// The ledger is fetched as LedgerDetails by int id, but ApproveLedger takes
        /// LedgerCreation, so the caller builds the approval input from a different type.
        /// </summary>
        ResponseResult<List<LedgerDetails>> GetVerificationLedgerDetails(string Roleid);

        ResponseResult<LedgerDetails> GetVerificationLedgerbyId(int LedgerId);

        ResponseResult<string> ApproveLedger(LedgerCreation apprLedger);

        ResponseResult<List<DCA>> GetMiscPrinTaxDCA(string CCCode, string invdate);

        ResponseResult<List<SubDCA>> GetSubDCAbyMiscDCA(string DCACode);

        ResponseResult<List<MiscClient>> GetAllMiscClients();

        ResponseResult<List<MiscSubClient>> GetMiscSubClient(string Clientid);

        /// <summary>
        /// Filters by a single string named Value; what it holds is set by the implementation.
        /// </summary>
        ResponseResult<List<MiscDedCC>> GetMiscDedCC(string Value);

        ResponseResult<string> Savemisc(Miscellaneous newmiscdetails);

        ResponseResult<List<TypeOfTaxes>> GetTypeOfTaxes();

        ResponseResult<List<ITCodes>> GetITCodes();

        ResponseResult<List<NatureOfTaxes>> GetNatureOfTaxes();

        ResponseResult<List<TaxNos>> GetTaxNos();

        /// <summary>
        /// SaveNewDCA, UpdateDCA and ApproveDCA take AddEditDCA, while the read members return
        /// DCAdetails or BasicDCADetails.
        /// </summary>
        ResponseResult<string> SaveNewDCA(AddEditDCA newDCA);

        ResponseResult<string> UpdateDCA(AddEditDCA DCAdetails);

        ResponseResult<List<DCAdetails>> GetAllDCAs();

        /// <summary>
        /// GetApprovedDcabyId and GetDcabyId share the (int DcaId, int Dcatypeid) signature and the
        /// DCAdetails result, so either compiles wherever the other is used.
        /// </summary>
        ResponseResult<DCAdetails> GetApprovedDcabyId(int DcaId, int Dcatypeid);

        ResponseResult<List<DCA>> GetAllDcaForSubDca();

        ResponseResult<List<SubDCAdetails>> GetAllSubDCA();

        ResponseResult<string> SaveNewSubDCA(SubDCAdetails newSubDCA);

        ResponseResult<string> UpdateSubDCA(SubDCAdetails subDCAdetails);

        ResponseResult<string> SaveBasicFirmInfo(BasicFirmInfo newFirmInfo);

        ResponseResult<List<firmFunctionalAreas>> GetFirmFunctionalAreas();

        ResponseResult<List<firmRegions>> GetFirmRegions();

        ResponseResult<List<ClientInvoiceCreation>> GetVerificationClientInvoice(string Roleid);

        ResponseResult<ClientInvoiceCreation> GetVerificationClientInvoicebyNo(string InvoiceNo);

        ResponseResult<List<ClientTaxes>> GetClientInvTaxDetailsbyInvno(string InvNo);

        ResponseResult<string> ApproveClientInvoice(ClientInvoiceCreation apprInvoice);

        ResponseResult<Boolean> UpdateClientInvoiceCreation(ClientInvoiceCreation clinetInv);

        ResponseResult<List<ClientRecievables>> GetVerificationClientRecievable(string Roleid);

        /// <summary>
        /// Keyed by an int TransactionId, it returns a list, while GetClientRecievablebyId with the
        /// same key returns one ClientRecievables.
        /// </summary>
        ResponseResult<List<ClientRecievables>> GetVerificationClientRecievablebyTransId(int TransactionId);

        ResponseResult<List<ClientDeductions>> GetClientDeductions(string InvoiceNo);

        ResponseResult<ClientRecievables> GetClientRecievablebyId(int TransactionId);

        ResponseResult<string> ApproveClientRecievable(ClientRecievables apprclientRec);

        ResponseResult<string> UpdateClientInvoiceRecievable(ClientRecievables clinetRec);

        ResponseResult<List<UserRoles>> GetAllUserRoles();

        ResponseResult<List<MasterOperations>> GetAllMasterOperations();

        ResponseResult<string> SaveApprovalHierarchy(BusinessApprovalHierarchy businessApprHier);

        ResponseResult<List<WorkFlowLevels>> GetAllWorkFlowLevels();

        /// <summary>
        /// Takes three ints in the order Roleid, Masterid, Levelno. Swapped arguments still
        /// compile.
        /// </summary>
        ResponseResult<List<VerificationPending>> GetVerificationPendingForRole(int Roleid,int Masterid,int Levelno);

        ResponseResult<string> UpdateApprovalHierarchy(BusinessApprovalHierarchy businessApprHier);

        /// <summary>
        /// Returns an int payload rather than the string used by most update members.
        /// </summary>
        ResponseResult<int> UpdateMasterOperaionStatus(BusinessApprovalHierarchy businessApproval);

        ResponseResult<List<MasterOperations>> GetWorkFlowMasterOperations();

        /// <summary>
        /// One int master operation id yields a single WorkflowDetails object.
        /// </summary>
        ResponseResult<WorkflowDetails> GetRoleOperationRoles(int MasterOperationid);

        ResponseResult<string> SaveRoleOperaions(RoleOperationDetails roleOperation);

        ResponseResult<List<AdvancePayment>> GetVerificationAdvancePeyments(string RoleId);

        ResponseResult<List<AdvancePayment>> GetVerificationAdvancePaybyId(int TransactionId);

        ResponseResult<string> ApproveAdvancePayment(AdvancePayment apprAdvancepay);

        ResponseResult<AdvancePayment> GetAdvancePaybyId(int TransactionId);

        ResponseResult<string> UpdateClientAdvancePayment(AdvancePayment advPay);

        ResponseResult<List<RetentionPayment>> GetVerificationRetentionPeyments(string Roleid);

        ResponseResult<List<ClientInvoiceCreation>> GetTransactionInvoicebyRefno(string TransRefno);

        ResponseResult<RetentionPayment> GetVerificationRetentionDetailsbyRefno(string TransRefno);

        ResponseResult<string> ApproveRetentionPayment(RetentionPayment apprRetpay);

        ResponseResult<string> UpdateClientRetentionPayment(RetentionPayment retPay);

        ResponseResult<List<HoldPayment>> GetVerificationholdPeyments(string Roleid);

        ResponseResult<HoldPayment> GetVerificationHoldDetailsbyRefno(string TransRefno);

        ResponseResult<string> ApproveHoldPayment(HoldPayment apprHoldpay);

        ResponseResult<string> UpdateClientHoldPayment(HoldPayment holdPay);

        ResponseResult<List<GeneralPayment>> GetVerificationGeneralPayments(string Roleid);

        ResponseResult<GeneralPayment> GetGeneralPaymentsbyRefno(string TransRefno);

        ResponseResult<string> ApproveGeneralPayment(GeneralPayment apprGeneralpay);

        ResponseResult<string> UpdateGeneralPayment(GeneralPayment generalPay);

        ResponseResult<List<UnSecuredLoan>> GetVerificationUnsecuredLoans(string Roleid,string type);

        /// <summary>
        /// Takes a Type alongside the reference number, matching GetVerificationUnsecuredLoans,
        /// which also takes a type.
        /// </summary>
        ResponseResult<UnSecuredLoan> GetLoanbyRefno(string TransRefno,string Type);

        ResponseResult<string> ApproveLoan(UnSecuredLoan apprLoan);

        ResponseResult<string> UpdateUnsecuredLoan(UnSecuredLoan updateUnsLoan);

        ResponseResult<List<FDPayments>> GetVerificationOpenFD(string Roleid);

        ResponseResult<FDPayments> GetOpenFDbyTransno(string Transactionno);

        ResponseResult<string> ApproveOpenFD(FDPayments apprOpenfd);

        ResponseResult<string> UpdateOpenFD(FDPayments updateopenfd);

        ResponseResult<List<FDPayments>> GetVerificationPartialFD(string Roleid);

        ResponseResult<FDPayments> GetPartialFDbyTransno(string Transactionno);

        /// <summary>
        /// GetPartialFDbyTransno and GetCloseFDbyTransno share one signature and result type.
        /// </summary>
        ResponseResult<FDPayments> GetCloseFDbyTransno(string Transactionno); 

        ResponseResult<string> ApprovePartialFD(FDPayments apprPfd);

        ResponseResult<string> UpdateParitalFD(FDPayments fdPay);

        ResponseResult<List<FDDeductionDetails>> FDDeductionDetails(string Transactionno);

        ResponseResult<List<FDPayments>> GetVerificationCloseFD(string Roleid);

        ResponseResult<List<FDPayments>> GetVerificationFDInterest(string Roleid);

        ResponseResult<FDPayments> GetFDInterestbyTransno(string Transactionno);

        ResponseResult<string> ApproveFDInterest(FDPayments apprfdInt);

        ResponseResult<string> UpdateFDInterest(FDPayments fdPay);

        /// <summary>
        /// For withdrawals, deposits, transfers, misc entries, refunds and cash transfers, the
        /// verify call takes a details type (for example BankWithDrawnDetails), while the
        /// return-for-update fetch and the update take a different type (for example Withdrawal).
        /// The two sides do not share an entity.
        /// </summary>
        ResponseResult<List<BankWithDrawnDetails>> GetVerificationWithdrawnDetails(string RoleId);

        /// <summary>
        /// Withdrawals and deposits use an int BankTranId, while bank-to-bank transfers use a
        /// string RefNo.
        /// </summary>
        ResponseResult<List<BankWithDrawnDetails>> GetVerificationwithdrawnbyId(int BankTranId);

        ResponseResult<string> VerifyWithdrawn(BankWithDrawnDetails withdraw);

        ResponseResult<Withdrawal> GetReturnwithdrawbyId(int BankTranId);

        ResponseResult<string> UpdateWithdraw(Withdrawal withdraw);

        ResponseResult<List<DepositDetails>> GetVerificationDepositDetails(string RoleId);

        ResponseResult<List<DepositDetails>> GetVerificationdepositbyId(int BankTranId);

        ResponseResult<Deposit> GetReturndepositbyId(int BankTranId);

        ResponseResult<string> VerifyDeposit(DepositDetails deposit);

        ResponseResult<string> UpdateDeposit(Deposit deposit);

        ResponseResult<List<BankTransferDetails>> GetVerificationbanktobankDepositDetails(string RoleId);

        ResponseResult<List<BankTransferDetails>> GetBankVerificationdepositbyId(string RefNo);

        ResponseResult<string> VerifyBankDeposit(BankTransferDetails Transfer);

        ResponseResult<BankTransfer> GetReturnbanktransferbyId(string BankTranrefno);

        ResponseResult<string> UpdateTransfer(BankTransfer transfer);

        ResponseResult<List<MiscDetails>> GetVerificationMiscDetails(string RoleId);

        ResponseResult<List<MiscDetails>> GetMiscbyId(string RefNo);

        ResponseResult<string> Verifymisc(MiscDetails Misc);

        /// <summary>
        /// Keyed by a string named BankRefno.
        /// </summary>
        ResponseResult<Miscellaneous> GetReturnmiscbyId(string BankRefno);
        
        ResponseResult<string> UpdMisc(Miscellaneous updatemis);

        /// <summary>
        /// Takes five strings in the order Roleid, cc, dca, month, year. Month and year are strings
        /// here, so their format is not enforced by the signature.
        /// </summary>
        ResponseResult<List<GeneralPayablebyCashDetails>> GetVerificationgeneralpayablebycashDetails(string Roleid, string cc, string dca, string month, string year);
        
        ResponseResult<List<GeneralPayablebyCashDetails>> GetgeneralpayablebycashbyId(string Tranno);

        ResponseResult<string> verifyGeneralpaymentcash(GeneralPayablebyCashDetails general);

        ResponseResult<GeneralPayablebyCash> GetgeneralpayablebycashupdateionbyId(string Voucherno);
        
        ResponseResult<List<CCCashTransferDetails>> GetVerificationcccashtransferDetails(string RoleId);

        ResponseResult<List<CCCashTransferDetails>> GetcccashtransferbyId(string Tranno);

        ResponseResult<string> verifyCCCashTran(CCCashTransferDetails general);

        ResponseResult<CCCashTransfer> GetccctransferupdateionbyId(string Voucherno);

        ResponseResult<string> SaveUpdatecccashtransfer(CCCashTransfer newcccashtransferdetails);

        ResponseResult<string> SaveRefund(Refund newrefdetails);

        ResponseResult<List<RefundDetails>> GetVerificationRefDetails(string RoleId);

        ResponseResult<List<RefundDetails>> GetRefundbyId(string Tranno);

        ResponseResult<string> verifyRefund(RefundDetails Ref);

        ResponseResult<Refund> GetReturnrefundbyId(string BankRefno);

        ResponseResult<string> Updrefund(Refund updaterefund);

        /// <summary>
        /// One ChequeBook type covers save, verification lists, verification and update, keyed by
        /// int ids.
        /// </summary>
        ResponseResult<string> Savecheque(ChequeBook newchequedetails);

        ResponseResult<List<ChequeBook>> GetVerificationchequeDetails(string RoleId);

        ResponseResult<List<ChequeBook>> GetChequebyId(int chqid);

        ResponseResult<string> verifyCheque(ChequeBook cheqid);

        ResponseResult<ChequeBook> GetReturnchequebyId(int chequeid);

        ResponseResult<string> Updcheque(ChequeBook updatecheque);

        /// <summary>
        /// Takes two ints, MOID then ROID.
        /// </summary>
        ResponseResult<List<Approvalstatus>> GetStatuslst(int MOID,int ROID);

        /// <summary>
        /// GetMenu, GetMenuReportItems and GetMenuConfigurationItems take an int roleId, while
        /// GetCostCenterMenu takes UID and RID as strings.
        /// </summary>
        ResponseResult<List<MenuItems>> GetMenu(int roleId);
        ResponseResult<List<BasicDCADetails>> GetVerificationDCA(string Roleid);

        ResponseResult<DCAdetails> GetDcabyId(int DcaId, int Dcatypeid);

        ResponseResult<string> ApproveDCA(AddEditDCA apprDca);

        ResponseResult<List<SubDCAdetails>> GetVerificationSubDCA(string Roleid);

        ResponseResult<string> ApproveSubDCA(SubDCAdetails apprSubDca);

        ResponseResult<List<UserRoles>> GetRoleDesign();

        ResponseResult<string> UpdateUserRole(BusinessRoles businessRole);

        ResponseResult<List<VerificationPending>> GetVerificationPendingRoleDesign(int Roleid);

        /// <summary>
        /// The close-verification lookups take Roleid as an int, while most verification list
        /// members take it as a string.
        /// </summary>
        ResponseResult<AddBankDetails> GetBankCloseVerificationPendings(int BankId, int Roleid);

        ResponseResult<string> SaveBankCloseNotifications(AddBankDetails saveNotification);

        ResponseResult<AddCostCenter> GetCCCloseVerificationPendings(string CCCode, int Roleid, string CCType); 

        ResponseResult<string> SaveCCCloseNotifications(AddCostCenter saveNotification);

        ResponseResult<string> CloseDcaNotifications(BasicDCADetails saveNotification);

        ResponseResult<DCAdetails> GetDCACloseVerificationPendings(int Dcaid, string DCACode, int Roleid);

        ResponseResult<SubDCAdetails> GetSubDCACloseVerificationPendings(string SDCACode, int Roleid);

        ResponseResult<string> CloseSubDcaNotifications(SubDCAdetails saveNotification);

        ResponseResult<ITCode> GetITCloseVerificationPendings(int itId, int Roleid,string ITCode);

        ResponseResult<string> CloseITNotifications(ITCode saveNotification);

        ResponseResult<AddClient> GetClientCloseVerificationPendings(string ClientCode, int Roleid);

        ResponseResult<string> CloseClientNotifications(AddClient saveNotification);

        ResponseResult<AddSubClient> GetSubClientCloseVerificationPendings(string SubClientCode, int Roleid);

        ResponseResult<string> CloseSubClientNotifications(AddSubClient saveNotification);

        /// <summary>
        /// Adds a CCCode filter. The DCA, SDCA, IT and BANK variants below take only Checktype and
        /// ROID.
        /// </summary>
        ResponseResult<List<Approvalstatus>> GetStatuslstother(string checktype, int ROID,string CCCode);

        ResponseResult<List<Approvalstatus>> GetapprstatusDCA(string Checktype, int ROID);

        ResponseResult<List<Approvalstatus>> GetapprstatusSDCA(string Checktype, int ROID);

        ResponseResult<List<Approvalstatus>> GetapprstatusIT(string Checktype, int ROID);

        ResponseResult<List<Approvalstatus>> GetapprstatusBANK(string Checktype, int ROID);

        ResponseResult<string> Savecentraldaybook(CentralDayBook newcdbdetails);

        ResponseResult<List<centraldaybookamounts>> GetCashAmounts();
        ResponseResult<List<CentralDayBook>> GetVerificationcdbDetails(string RoleId);

        /// <summary>
        /// Central day book records are keyed by a string Rowid for both the verification fetch and
        /// the return fetch.
        /// </summary>
        ResponseResult<List<CentralDayBook>> GetcdbbyId(string Rowid);

        ResponseResult<string> Verifycdb(CentralDayBook cdb);

        ResponseResult<CentralDayBook> GetReturnCentraldaybookbyId(string Rowid);

        ResponseResult<string> UpdateCentralDaybookData(CentralDayBook cdb);

        /// <summary>
        /// Takes a Code and a Type and returns one NamebyCode object.
        /// </summary>
        ResponseResult<NamebyCode> GetNamebyCode(string Code,string Type);

        /// <summary>
        /// Parameterless overload of GetSubGroupsForLedger; the four-string version above returns
        /// the same SubGroup list type.
        /// </summary>
        ResponseResult<List<SubGroup>> GetSubGroupsForLedger();

        /// <summary>
        /// The close lists take an int Roleid and a Type string; GetCloseCCDetailsbyRoleid adds a
        /// UID.
        /// </summary>
        ResponseResult<List<ITCode>> GetCloseITDetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<ClosingDetailsForAll>> GetClosingDetailsForAll();

        ResponseResult<List<AddCostCenter>> GetCloseCCDetailsbyRoleid(int Roleid, string Type, string UID);

        ResponseResult<List<AddBankDetails>> GetCloseBankDetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<DCAdetails>> GetCloseDCADetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<SubDCAdetails>> GetCloseSubDCADetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<Years>> GetAllFinancialYears();

        ResponseResult<List<CostCenter>> GetCostCentersbyType(string CCType,string SubType);

        ResponseResult<List<Years>> GetYearsbyCCCode(string CCCode);

        ResponseResult<List<AddClient>> GetCloseClientDetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<AddSubClient>> GetCloseSubClientDetailsbyRoleid(int Roleid, string Type);

        ResponseResult<List<CCDetails>> GetCCBudgetDetailsByCodeForReport(string CCCode, string Year);

        ResponseResult<List<DCABudgetDetails>> GetDCABudgetDetailsForReport(string CCCode, string Year);

        /// <summary>
        /// Takes six strings, including two year values (Year and Year1), so argument order must be
        /// checked at each call site.
        /// </summary>
        ResponseResult<List<BudgetReportDCASummary>> GetDCABudgetDetailedSummary(string Role,string CCType,string CCCode, string DCACode, string Year,string Year1);

        /// <summary>
        /// The DCA budget total and the consumed total are inputs, so the caller must compute them
        /// before this call.
        /// </summary>
        ResponseResult<BudgetReportInvoiceData> GetCCInvoiceSummary(string CCCode, decimal TotalDCABudget, decimal TotalCosumedDCABudget);

        ResponseResult<List<ClientInvoiceCreation>> GetAllInvoicebyCCCode(string CCCode);

        ResponseResult<List<CostCenter>> GetUserCC(int Roleid);

        ResponseResult<List<Users>> GetVerificationUsers(int Roleid);

        ResponseResult<Users> ViewApproveUserbyid(int userid,int Roleid);

        ResponseResult<string> ApproveUser(Users apprUsers);

        ResponseResult<List<MasterWorkFlowStatus>> GetMasterWorkFlowStatus(string Masterids,int Roleid);

        ResponseResult<List<CheckSubClient>> CheckSubClientbyClientCodebyRoleid(string ClientCode,int Roelid);

        ResponseResult<List<VerificationPending>> GetVerificationPendingForMasterid(int Masterid);
        
        ResponseResult<List<FdpaymentType>> GetFDPaymentTypes();
        
        ResponseResult<List<Users>> GetAllProjectMgrs();

        ResponseResult<List<CCTypes>> GetCCTypesbyWorkFlow();

        ResponseResult<List<UnsecuredLoanTypes>> GetUnsLoanPaymentTypes();

        ResponseResult<List<LedgerTypes>> GetLedgerTypes();

        ResponseResult<List<RefundpaymentType>> GetRefundPaymentTypes();

        ResponseResult<List<Misc_IntrestTypes>> GetMiscPaymentTypes();

        ResponseResult<List<TaxNos>> GetGstTaxNosForTaxDCA();

        ResponseResult<string> SaveNewUserRole(BusinessRoles businessRole);

        /// <summary>
        /// Takes the same arguments as GetUserbyUsername but returns a string instead of a NewUsers
        /// record.
        /// </summary>
        ResponseResult<string> CheckUserbyUsername(string Username,string Logintype);

        ResponseResult<List<IXDEVELOfficetype>> GetIXDEVELCostCenterBranchTypes();

        ResponseResult<string> UpdatePassword(Users usr);

        ResponseResult<List<LedgerCreation>> GetAllLedgers();

        ResponseResult<List<CCCashTransfer>> GetCash(string cc);

        ResponseResult<PrintBankpayments> Getprint(string Refno);

        ResponseResult<List<AccountantCostCenter>> GetACCCCCode(string UID,string RID);

        ResponseResult<List<MasterGroup>> GetMasterGroupbsbyNature(string NatureGroupId);

        ResponseResult<List<SubGroup>> GetAllSubGroupsbyGroupid(string GroupId);

        /// <summary>
        /// GetApplicableforCCbyRoleid and GetUserCCByRoleid share the int Roleid input and the
        /// UserApplicableforCC result.
        /// </summary>
        ResponseResult<UserApplicableforCC> GetApplicableforCCbyRoleid(int Roleid);

        ResponseResult<UserRoles> GetRoleCCTypes(string CCTypeIds);

        ResponseResult<UserApplicableforCC> GetUserCCByRoleid(int Roleid);

        ResponseResult<List<CCTypes>> GetCostCenterTypesnew();

        ResponseResult<List<MenuItems>> GetCostCenterMenu(string UID,string RID);

        ResponseResult<FirmRegionDetails> GetGroupRegions();

        ResponseResult<List<Ledgers>> GetLedgerWithLID(int Lid);

        ResponseResult<List<Ledgers>> Getledgers();

        /// <summary>
        /// Savejournal, Saveupdatejournal and ApproveJV all take JournalVoucherCreation.
        /// GetJVledgerDetailsbyTranno returns a list of that type for one transaction number.
        /// </summary>
        ResponseResult<string> Savejournal(JournalVoucherCreation journal);

        ResponseResult<List<JournalVoucherCreation>> GetVerificationJV(string Roleid);

        ResponseResult<JournalVoucherCreation> GetVerificationJVbyNo(string TranNo);

        ResponseResult<List<JournalVoucherCreation>> GetJVledgerDetailsbyTranno(string TranNo);

        ResponseResult<string> ApproveJV(JournalVoucherCreation apprjv);

        ResponseResult<string> Saveupdatejournal(JournalVoucherCreation journal);

        /// <summary>
        /// Takes dates as strings and the two year values as ints.
        /// </summary>
        ResponseResult<LedgerReport> GetLedgerReportData(int LedgerId, string FromDate, string ToDate,int CurrentYear,int Nextyear);

        ResponseResult<List<BasicFirmInfo>> GetFirmdetails();

        ResponseResult<List<BasicFirmInfo>> GetCapitaldetails();

        ResponseResult<List<BasicFirmInfo>> GetPromoterinfo();

        ResponseResult<List<BasicFirmInfo>> Getshareholderinfo();

        ResponseResult<List<BasicFirmInfo>> ViewDirectorsinfo();

        ResponseResult<List<AddTermLoan>> GetAllATLDetails();

        ResponseResult<string> SaveAgency(AddTermLoan agency);
        
        ResponseResult<List<AddTermLoan>> GetApprovalTLAgency(string Roleid);

        /// <summary>
        /// The agency is fetched by a String id, while the close lookup takes an int AgencyId
        /// together with an agency code.
        /// </summary>
        ResponseResult<AddTermLoan> GetApproveTLAgencyCodebyid(String id);

        ResponseResult<string> ApproveTLAgency(AddTermLoan apprtlagency);

        ResponseResult<string> EditTermLoanAgency(AddTermLoan agency);

        ResponseResult<List<AgencyCode>> GetAllAgencyCodes();

        ResponseResult<string> SaveTLDetails(Termloancreation newtlDetails);

        ResponseResult<List<Termloancreation>> GetVerificationtlDetails(string RoleId);

        ResponseResult<List<Termloancreation>> GettlverificationbyId(string Rowid);

        ResponseResult<string> Verifytermloan(Termloancreation cdb);

        ResponseResult<Termloancreation> GetReturnVerificationtlId(string Rowid);

        ResponseResult<string> UpdateTermLoanData(Termloancreation tl);

        ResponseResult<List<CCInvoiceType>> GetClientInvType();

        ResponseResult<List<CostCenter>> GetCostCenterbyInvType(string InvType);

        /// <summary>
        /// Returns List&lt;Object&gt;, so callers must cast each element; the element type is
        /// chosen by the implementation according to the int Type.
        /// </summary>
        ResponseResult<List<Object>> GetDynmaicData(int Type);

        ResponseResult<List<ClientInvoiceCreation>> GetTCSDCASDCAS();

        /// <summary>
        /// Also returns List&lt;Object&gt;, keyed by an int ledger id plus id and year strings.
        /// </summary>
        ResponseResult<List<Object>> GetLedgerDetailedSummary(int ledgerid, String id, string year);

        ResponseResult<List<Termloannos>> GetAllloans(string Type);

        ResponseResult<List<Termloanpayment>> GetAgencycode(string Type);

        /// <summary>
        /// Savetermloanpaymentdetails, Verifytermloanpayment and ReturnUpdateTermLoanpaymentData
        /// all take Termloanpayment.
        /// </summary>
        ResponseResult<string> Savetermloanpaymentdetails(Termloanpayment TLP);

        ResponseResult<List<Termloanpayment>> GetVerificationtlPDetails(string RoleId);

        ResponseResult<string> Verifytermloanpayment(Termloanpayment cdb);

        ResponseResult<Termloanpayment> GetReturnupdateVerificationtlId(string Rowid);

        ResponseResult<string> ReturnUpdateTermLoanpaymentData(Termloanpayment tl);

        ResponseResult<List<MenuItems>> GetMenuReportItems(int roleId);

        ResponseResult<List<PGConfig>> GetAllConfigs();

        ResponseResult<List<Codes>> GetCodes(string code);

        ResponseResult<List<AllCodes>> GetAllcodes(string code, string codetext, string codefor);

        ResponseResult<List<PageConfiguration1>> GetConfigdetails(string code);

        ResponseResult<string> Saveplcdetails(PageConfiguration1 newplcdetails);

        /// <summary>
        /// Returns a bool inside the wrapper and takes the whole PageConfiguration1 rather than a
        /// code string.
        /// </summary>
        ResponseResult<bool> Checkexistpending(PageConfiguration1 code);

        ResponseResult<List<MenuItems>> GetMenuConfigurationItems(int roleId);

        ResponseResult<List<PageConfiguration1>> GetCheckconfigtype(string code, string codetext, string codefor);

        ResponseResult<AddTermLoan> GetAgencyCloseVerificationPendings(int AgencyId, int Roleid, string AgencyCode);

        ResponseResult<string> CloseAgencyNotifications(AddTermLoan saveNotification);

        ResponseResult<List<AddTermLoan>> GetCloseTLAgemcyDetailsbyRoleid(int Roleid, string Type);

        ResponseResult<string> UpdateLeftEmployee(NewUsers usr);

        ResponseResult<List<Departments>> GetAllDeparments();

        ResponseResult<string> SaveDepartment(Departments Dept);

        ResponseResult<List<Designations>> GetAllDesignations();

        ResponseResult<string> SaveDesignation(Designations Design);

        ResponseResult<List<Users>> GetAllEmployeeDetails();
        
        ResponseResult<NewUsers> GetEmployeeDetailsbyUser(string UserName);

        ResponseResult<string> SaveEmpRoleAssign(NewUsers usr);

        ResponseResult<string> UpdateEmpRoleAssign(NewUsers usr);

        ResponseResult<NewUsers> GetUserbyUsername(string Username, string Logintype);

        /// <summary>
        /// Role assignment lists are filtered by an int CurrentRoleId.
        /// </summary>
        ResponseResult<List<UserRole>> GetUserRolesForRoleAssgin(int CurrentRoleId);

        ResponseResult<List<Users>> GetAllEmployeeDetailsByCurrentRole(int CurrentRoleId);

        ResponseResult<List<StoreTypes>> GetCCStoreTypes();

        ResponseResult<List<CCTypes>> GetCostCenterBudgetReportTypes(string Roleid);

        ResponseResult<List<CostCenter>> GetCCForOD(string Type);

        /// <summary>
        /// SaveCCAccurateValues, SaveCCDepValues and SaveCCOverheadValues all take
        /// CCOverheadDepreciation, so one entity carries each of these value kinds.
        /// </summary>
        ResponseResult<string> SaveCCAccurateValues(CCOverheadDepreciation CCOD);

        ResponseResult<string> SaveCCDepValues(CCOverheadDepreciation CCOD);

        ResponseResult<string> SaveCCOverheadValues(CCOverheadDepreciation CCOD);

        ResponseResult<List<CCOverheadDepreciation>> GetCCAccurateDetails(string Type);

        /// <summary>
        /// Takes FYear, PrevYear and Type as strings.
        /// </summary>
        ResponseResult<List<CompanyDepreciationConfigure>> GetCDConfigview(string FYear, string PrevYear,string Type);

        ResponseResult<string> SaveCompanyDepreciationConfig(CompanyDepreciationConfigure Dep);

        ResponseResult<List<ITDepreciationReport>> GetITDepreciationReportGrid(string FYear);

        ResponseResult<List<AssetDepPercentageConfigure>> GetDepPercentage();

        ResponseResult<string> SaveCCAssetDepDetails(AssetDepPercentageConfigure newcdbdetails);

        ResponseResult<List<CostCenter>> GetCostCenterbySubTypeForGPInvoice(string SubType);

        /// <summary>
        /// One member serves both insert and update, so the implementation chooses the path from
        /// the GeneralPaymentInvoice it receives.
        /// </summary>
        ResponseResult<string> InsertUpdateGenPayInvoice(GeneralPaymentInvoice gpInv);

        ResponseResult<List<GeneralPaymentInvoice>> GetVerificationGenPayInvoice(string Roleid);

        ResponseResult<GeneralPaymentInvoice> GetGenPayInvoicebyNo(String Invoiceno);

        ResponseResult<string> ApproveGenPayInvoice(GeneralPaymentInvoice gpInv);

        /// <summary>
        /// Overloads GetCostCenters with no parameters and returns CCodes rather than CostCenter.
        /// </summary>
        ResponseResult<List<CCodes>> GetCostCenters();

        ResponseResult<List<CostCenterDayLimitConfig>> GetConfigCCdetails();

        ResponseResult<List<CostCenterDayLimitConfig>> GetCClimitAmount(string code);

        ResponseResult<string> SaveCCDayLimitDetails(CostCenterDayLimitConfig newplcdetails);

        ResponseResult<List<CostCenter>> GetCCForODAccrued(string Otype);

        ResponseResult<List<CCOverheadDepreciation>> Getwefdate();

        ResponseResult<List<CCOverheadDepreciation>> GetCCValue(string CCCvalue);

        ResponseResult<List<CCOverheadDepreciation>> GetCCOverheadpercent(string CCCvalue);

        ResponseResult<List<CCOverheadDepreciation>> DepriciationConfigGrid();

        ResponseResult<PrintCashVoucher> Getprintcashvoucher(String Vid);

        /// <summary>
        /// Takes no input and returns a String payload.
        /// </summary>
        ResponseResult<String> CheckReportToForFirstUser();

        ResponseResult<List<TDSNames>> GetTDSNames();

        ResponseResult<string> SaveTDSName(TDSConfigure Cat);

        ResponseResult<List<TDSDCAs>> GetTDSDCANames();

        ResponseResult<List<TDSSDCAs>> GetTDSSDCANames(string code);

        ResponseResult<List<TDSConfigure>> GetTDSConfigdetails(string code);

        ResponseResult<string> SaveTDSConfigDetails(TDSConfigure newtcsDetails);

        ResponseResult<List<CostCenter>> GetAllCostCentersclient();

        ResponseResult<string> InsertGeneralInvoice(GeneralInvoiceCreation InvData);

        ResponseResult<List<GeneralInvoiceCreation>> GetVerificationGeneralInvoice(int Roleid);

        /// <summary>
        /// Keys the invoice by a long, while GetGenPayInvoicebyNo and
        /// GetVerificationClientInvoicebyNo use string invoice numbers.
        /// </summary>
        ResponseResult<GeneralInvoiceCreation> GetGeneralInvoicebyNo(long InvNo);
        
        ResponseResult<string> ApproveGeneralInvoice(GeneralInvoiceCreation InvData);

        /// <summary>
        /// Takes Roleid and Userid as ints and returns one InvPaymentAccess object.
        /// </summary>
        ResponseResult<InvPaymentAccess> GetGeneralInvPayAccess(int Roleid,int Userid);

        ResponseResult<List<GeneralInvoiceCreation>> GetGeneralInvoice(string CCCode);

        /// <summary>
        /// Bank and cash invoice payments share GeneralInvoicePayment for both save and approve;
        /// GetGenInvPayByRefno adds a Type to the reference number.
        /// </summary>
        ResponseResult<string> SaveGenInvBankPayment(GeneralInvoicePayment InvData);
        
        ResponseResult<string> SaveGenInvCashPayment(GeneralInvoicePayment InvData);

        ResponseResult<string> ApproveGenInvCashPayment(GeneralInvoicePayment InvData);

        ResponseResult<string> ApproveGenInvBankPayment(GeneralInvoicePayment InvData);

        ResponseResult<List<GeneralInvoicePayment>> GetVerificationGenInvPay(int RoleId);

        ResponseResult<GeneralInvoicePayment> GetGenInvPayByRefno(string Refno, string Type);

        ResponseResult<List<VerifyCostCenter>> GetVerifyCostCenter(string Rid);

        ResponseResult<List<VerifyAccountHead>> GetAllCashDCAs(string cc,string Roleid);

        /// <summary>
        /// Returns a plain bool with no ResponseResult wrapper, as do UpdateVerificationStatus,
        /// UpdateClientRecievables and UpdateClientDeductions, so callers get only a true or false
        /// value.
        /// </summary>
        bool UpdateRejVerificationStatus(string TransRefno);

        bool UpdateVerificationStatus(string TransRefno);

        /// <summary>
        /// StartVerificationProcess, StartClientDispute and StartClientApprovalProcess all take
        /// VerificationStatus and return a bool inside the wrapper.
        /// </summary>
        ResponseResult<bool> StartVerificationProcess(VerificationStatus verificationStatus);

        ResponseResult<bool> StartClientDispute(VerificationStatus verificationStatus);

        ResponseResult<bool> StartClientApprovalProcess(VerificationStatus verificationStatus);

        bool UpdateClientRecievables(ClientRecievables clientReceivables);

        /// <summary>
        /// Accepts the whole deduction list in one call rather than one deduction at a time.
        /// </summary>
        bool UpdateClientDeductions(List<ClientDeductions> clientDeductions);

        ResponseResult<List<CashBook>> GetCashVocherRepostDetailsGroup(GetCashVocher getCashvocher);

        ResponseResult<string> CheckCCForRole(int Roleid);

        /// <summary>
        /// Takes its role id as a string.
        /// </summary>
        ResponseResult<List<GeneralPayablebyCashDetails>> GetgeneralpayablebycashFirst(string Roleid);
    }
}

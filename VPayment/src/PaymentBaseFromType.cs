/*
 * Answers, for one payment-run kind given as an integer code from 0 to 6, which features, fields
 * and captions the payment screens should use. A constructor sets the code once and nothing
 * reassigns it, so a caller creates one instance per kind and then queries it as often as needed.
 * Most members switch on the code. Boolean members return a fixed flag or ask the company's
 * jurisdiction or the license info, and caption members pick one entry from a string list the
 * caller supplies. In those members a code outside 0..6 throws InternalException. The instance
 * owns a cashbook business object, which UsesBankAccounts consults and Dispose releases.
 */
namespace VPayment{

    using System;
    using VarCom10;
    using BaseWrapper;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Holds one run-kind code and maps it to answers. Dispose must be called to release the
    /// wrapped business object, because nothing else here releases it. Each method spells out its
    /// own table of which codes give which result, and many methods repeat the same table in
    /// separate switches. A change to how one kind behaves therefore has to be made in every method
    /// that should follow it.
    /// </summary>
    public class PaymentBaseFromType : IDisposable {
        /// <summary>
        /// Cashbook business object created together with the code. This instance owns it, only
        /// UsesBankAccounts consults it, and only DisposeBusinessObject releases it.
        /// </summary>
        private CashbookWrapper.PaymentBaseBOFromType mPaymentBaseBOFromType;
        /// <summary>
        /// The run-kind code; every switch below accepts only 0..6. The parameterless constructor
        /// does not assign this field, so it keeps this initializer value of 1.
        /// </summary>
        private int mPaymentBaseFromType=1;
        /// <summary>
        /// A_0 is passed by reference but only read, so the caller's variable is left unchanged.
        /// Nothing is validated here. For example, a code of 9 is stored and handed to the business
        /// object, and the problem only shows up as InternalException when a switch member is first
        /// called.
        /// </summary>
        public PaymentBaseFromType(ref int A_0){
        	  int instance1 = A_0;
            this.mPaymentBaseFromType = instance1;
            // Built from the same code as the field, so UsesBankAccounts and the switch members
            // describe the same kind.
            var b1 = new CashbookWrapper.PaymentBaseBOFromType(instance1);
            this.mPaymentBaseBOFromType = b1;
        }

        /// <summary>
        /// Leaves the code at its field initializer of 1 and builds the business object with the
        /// literal 1, so both sides agree on kind 1. Changing either value on its own would make
        /// UsesBankAccounts answer for a different kind than every other member.
        /// </summary>
        public PaymentBaseFromType() {
        	var b1 = new CashbookWrapper.PaymentBaseBOFromType(1);
            this.mPaymentBaseBOFromType = b1;
        }

        /// <summary>
        /// Releases the business object through IDisposable when one is held. The field is not
        /// cleared afterwards, so the instance still refers to the released object and a later call
        /// passes it to Dispose again.
        /// </summary>
        private void DisposeBusinessObject(){
            IDisposable obj1 = this.mPaymentBaseBOFromType;
            if (obj1 != null){
                obj1.Dispose();
            }
            return;
        }

        /// <summary>
        /// Returns the stored code exactly as given, with no range check. It can therefore lie
        /// outside 0..6 when the ref constructor received such a value.
        /// </summary>
        public int GetPaymentBaseFromType(){
            int mPaymentBaseFromType = this.mPaymentBaseFromType;
            return mPaymentBaseFromType;
        }

        /// <summary>
        /// The form type a payment session of this run keeps: the run's own kind (the code 0..6).
        /// </summary>
        public FrameworkWrapper.PaymentBaseFromTypeEnum GetGeneratePaymentFormType(){
            // A plain cast of the stored int, so it never throws. A code the enum does not define
            // still comes back as an enum value carrying that number.
            return (FrameworkWrapper.PaymentBaseFromTypeEnum)this.mPaymentBaseFromType;
        }

        /// <summary>
        /// The payment country of the run's sessions: Sweden for code 5, as the session list creates and
        /// queries them; the company's own for the others.
        /// </summary>
        public FrameworkWrapper.PaymentCountryEnum GetPaymentCountry(){
            // Compares the code with the integer value of the paymentbasefromtypecarnet member. A
            // match gives the Sweden member, and any other code, in range or not, gives
            // paymentcountryundefined, so this member never throws.
            return this.mPaymentBaseFromType == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet
                ? FrameworkWrapper.PaymentCountryEnum.paymentcountrysweden : FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined;
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for interop callers, here and on every boolean
        /// member below. The answer comes from the wrapped business object rather than from a
        /// switch, so this member does not raise this class's InternalException for an out-of-range
        /// code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesBankAccounts(){
            var result = this.mPaymentBaseBOFromType.UsesBankAccounts();
            return result;
        }

        /// <summary>
        /// True only for code 6; codes 0 to 5 return false. Worked through: code 6 lands in the
        /// second case group and returns true, while code 7 matches no case, leaves the switch and
        /// reaches the throw.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesFactoringSupplier(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    var result = false;
                    return result;
                case 6:
                    var instance1 = true;
                    return instance1;
            }
            // Reached only when no case matched, that is for a code below 0 or above 6. Every
            // switch-based member in this class ends the same way, with the method name in the
            // message.
            throw new InternalException("PaymentBaseFromType::UsesFactoringSupplier: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for 0, 1, 2 and 6 and false for 3, 4 and 5. UsesIgnorePayments uses exactly this
        /// table in its own switch.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCreditNotesDueImmediately(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 6:
                    var result1 = true;
                    return result1;
                case 3:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesCreditNotesDueImmediately: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same split as UsesCreditNotesDueImmediately: true for 0, 1, 2 and 6. The two are
        /// separate switches, so editing one does not change the other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesIgnorePayments(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 6:
                    var result1 = true;
                    return result1;
                case 3:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesIgnorePayments: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for codes 1 and 2, the same kinds for which UsesReverseBills is true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesIssueDateReverseBill(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesIssueDateReverseBill: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2 and 3. Of these, only code 1 is also true in
        /// UsesShiftAmountForCheque, and only codes 1 and 3 are true in UsesPostChequeAccount.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCheques(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 3:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesCheques: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1 and 2; codes 0 and 3 to 6 return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesReverseBills(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesReverseBills: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for code 2, the one kind for which UsesCurrencies, UsesCurrencyGrid and
        /// UsesSplitEcTransfer return true. For every valid code this is therefore the negation of
        /// those three.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesOnlyBankAccountsBaseCurrency(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = true;
                    return result1;
                case 2:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesOnlyBankAccountsBaseCurrency: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Code 0 builds a Jurisdiction from company.Jurisdiction and returns its
        /// UsesDirectdebitAnticipated flag. Codes 1 to 6 pass both nested tests and return false. A
        /// negative code fails the greater-than-zero test and a code of 7 or more fails the
        /// at-most-six test, and both fall through to the throw. company is read only for code 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesDirectDebitAnticipated(CompanyShort company){
            var mPaymentBaseFromType = this.mPaymentBaseFromType;
            // The zero case is handled in the else branch below, so this branch only sorts the
            // remaining codes into 1..6 and everything else.
            if (mPaymentBaseFromType != 0){
                if (mPaymentBaseFromType > 0){
                    if (mPaymentBaseFromType <= 6){
                        return false;
                    }
                }
            }
            else{
                var my_jurisdiction1 = new Jurisdiction(company.Jurisdiction);
                var result1 = my_jurisdiction1.UsesDirectdebitAnticipated;
                return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesDirectDebitAnticipated: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Only code 1 consults the jurisdiction named by company and returns its UsesSplitPayments
        /// flag. Codes 0 and 2 to 6 return false without reading company at all.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSplitPayments(CompanyShort company){
            switch (this.mPaymentBaseFromType){
                case 1:
                var my_Jurisdiction1 = new Jurisdiction(company.Jurisdiction);
                return my_Jurisdiction1.UsesSplitPayments;
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesSplitPayments: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 3 and 6. GetCheckBalanceCaption does not follow this split: it gives
        /// code 3 the same list entry as the codes that return false here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCheckBalance(){
            switch (this.mPaymentBaseFromType){
                case 1:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 0:
                case 2:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesCheckBalance: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 5. UsesPayableBills is true only for code 4, so no valid code is true
        /// in both.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesReceivableBills(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                    var result1 = false;
                    return result1;
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesReceivableBills: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0 to 3 and false for 4 to 6. UsesRemittance, UsesNotice,
        /// UsesOpenItemStatus and UsesSwiftAndIban use the same table.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesPaymentOptions(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                    var result2 = true;
                    return result2;
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesPaymentOptions: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 4. Its counterpart UsesReceivableBills covers code 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesPayableBills(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 4:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesPayableBills: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for codes 4 and 5, the two codes for which UsesZ5A, UsesProcessingMode,
        /// DisplayStatusPrinted and PostSinglePayments return true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool FreeForPaymentEnabled(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::FreeForPaymentEnabled: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2, 4 and 5, the same table as UsesBillNumber. It differs from
        /// UsesOpenItemStatus, which is true for 0 to 3, so code 0 answers false here but true
        /// there.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesOpenItemStatusType(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesOpenItemStatusType: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 1, like UsesMemberNumber and UsesEsrNumber.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesShiftAmountForCheque(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                    var instance1 = true;
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::UsesShiftAmountForCheque: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for codes 4 and 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesZ5A(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesZ5A: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// For valid codes this is the inverse of UsesZ5A: true for 0 to 3 and for 6.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesPostOfficeBox(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesPostOfficeBox: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0 to 3 and false for 4 to 6.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesRemittance(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesRemittance: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0 to 3 and false for 4 to 6, matching UsesRemittance.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesNotice(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesNotice: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Written as a range check instead of a switch. Every code from 0 to 6 returns true, so
        /// the method's only other outcome is rejecting codes outside that range with
        /// InternalException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCorrespondenceTextForAdvice(){
            var mPaymentBaseFromType = this.mPaymentBaseFromType;
            if (mPaymentBaseFromType >= 0){
                if (mPaymentBaseFromType <= 6){
                    var result1 = true;
                    return result1;
                }
            }
            throw new InternalException("PaymentBaseFromType::UsesCorrespondenceTextForAdvice: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for codes 4 and 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesProcessingMode(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesProcessingMode: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0 to 3 and false for 4 to 6. Compare UsesOpenItemStatusType, which uses a
        /// different table.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesOpenItemStatus(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                    var result2 = true;
                    return result2;
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesOpenItemStatus: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// The same range-only check as UsesCorrespondenceTextForAdvice: true for any code from 0
        /// to 6, and a throw otherwise. For example, -1 fails the first test and 7 fails the
        /// second.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesRemittanceAdvice(){
            var mPaymentBaseFromType = this.mPaymentBaseFromType;
            if (mPaymentBaseFromType >= 0){
                if (mPaymentBaseFromType <= 6){
                    var result1 = true;
                    return result1;
                }
            }
            throw new InternalException("PaymentBaseFromType::UsesRemittanceAdvice: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2, 4 and 6. UsesCustomers is its exact inverse over 0..6, so every
        /// valid kind returns true from exactly one of the two. GetPersonalAccountTabSheetCaption
        /// follows the same split.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSuppliers(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 5:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 4:
                case 6:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesSuppliers: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0, 3 and 5 and false for 1, 2, 4 and 6, the inverse of UsesSuppliers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCustomers(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 5:
                    var result2 = true;
                    return result2;
                case 1:
                case 2:
                case 4:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesCustomers: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 2, as are UsesCurrencies and UsesSplitEcTransfer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCurrencyGrid(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 2:
                    var instance1 = true;
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::UsesCurrencyGrid: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0, 1 and 2 and false for 3 to 6.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesDownPayment(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                    var result2 = true;
                    return result2;
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesDownPayment: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Code 0 has no fixed answer: it asks the license info singleton whether "SEPALS" is
        /// licensed and returns that result. Codes 1 to 3 return true and codes 4 to 6 return
        /// false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSEPA(){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("SEPALS");
                    return result1;
                case 1:
                case 2:
                case 3:
                    var result2 = true;
                    return result2;
                case 4:
                case 5:
                case 6:
                    var instance1 = false;
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::UsesSEPA: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Only code 0 can return true, through the same license check as UsesSEPA. The other six
        /// valid codes return false, split across two case groups with the same result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSEPAMandate(){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("SEPALS");
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = false;
                    return instance1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesSEPAMandate: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2 and 6, the same table as UsesInvoiceCheckboxes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesRoundPaymentAmount(){
            switch (this.mPaymentBaseFromType){
                case 1:
                case 2:
                case 6:
                    var result1 = true;
                    return result1;
                case 0:
                case 3:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesRoundPaymentAmount: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Takes index 0 for the kinds where UsesSuppliers is true (1, 2, 4 and 6) and index 1 for
        /// the others (0, 3 and 5), so A_0 needs at least two entries. For example, code 5 returns
        /// A_0.Strings[1]. The list is indexed only after the code has matched a case, so an
        /// out-of-range code throws InternalException before A_0 is touched.
        /// </summary>
        public string GetPersonalAccountTabSheetCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 5:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 4:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetPersonalAccountTabSheetCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// A_0 needs at least five entries. Codes 1 to 3 take index 0, code 0 takes index 1,
        /// code 4 takes index 2, code 5 takes index 3 and code 6 takes index 4.
        /// </summary>
        public string GetBacsOrDirectDebitDoneCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                    var result0 = A_0.Strings[0];
                    return result0;
                case 4:
                    var result2 = A_0.Strings[2];
                    return result2;
                case 5:
                    var result3 = A_0.Strings[3];
                    return result3;
                case 6:
                    var instance1 = A_0.Strings[4];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetBacsOrDirectDebitDoneCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// A three-way choice with its own grouping. Codes 2 and 3 take index 0, codes 1, 4 and 6
        /// take index 1, and codes 0 and 5 take index 2, so A_0 needs three entries. For example,
        /// code 4 returns A_0.Strings[1].
        /// </summary>
        public string GetMaximumAmountCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 5:
                    var result1 = A_0.Strings[2];
                    return result1;
                case 1:
                case 4:
                case 6:
                    var obj2 = A_0.Strings[1];
                    return obj2;
                case 2:
                case 3:
                    var obj3 = A_0.Strings[0];
                    return obj3;
            }
            throw new InternalException("PaymentBaseFromType::GetMaximumAmountCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Uses the four-way mapping that several caption members below share. Codes 1, 2, 3 and 6
        /// take index 0, code 0 takes index 1, code 5 takes index 2 and code 4 takes index 3. For
        /// example, code 4 reads A_0.Strings[3], so the list must hold four entries whenever code 4
        /// can occur.
        /// </summary>
        public string GetDateOfCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                 case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetDateOfCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping as GetDateOfCaption. For example, code 0 reads index 1 and code 5
        /// reads index 2.
        /// </summary>
        public string GetDateNextCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                 case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetDateNextCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping: codes 1, 2, 3 and 6 go to index 0, code 0 to index 1, code 5 to
        /// index 2 and code 4 to index 3.
        /// </summary>
        public string GetPaymentsOrCollectionsCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetPaymentsOrCollectionsCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping as GetDateOfCaption. For example, code 5 reads A_0.Strings[2].
        /// </summary>
        public string GetWorkflowFreeFor(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetWorkflowFreeFor(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping as the caption members above. For example, code 6 shares index 0
        /// with codes 1 to 3.
        /// </summary>
        public string GetWorkflowPosted(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetWorkflowPosted(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Only codes 4 and 5 read the list, code 4 at index 1 and code 5 at index 0. The other
        /// valid codes return an empty string without touching A_0, so for them the list length
        /// does not matter. GetPKLabelCaption has the same shape.
        /// </summary>
        public string GetWorkflowPrinted(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = "";
                    return result1;
                case 4:
                    var result2 = A_0.Strings[1];
                    return result2;
                case 5:
                    var instance1 = A_0.Strings[0];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetWorkflowPrinted(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// A three-way mapping: codes 0 to 3 and 6 take index 0, code 5 takes index 1 and code 4
        /// takes index 2. GetChangeStatusCaption uses the same mapping.
        /// </summary>
        public string GetChequeOrBillWorkflowCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = A_0.Strings[0];
                    return result1;
                case 4:
                    var result2 = A_0.Strings[2];
                    return result2;
                case 5:
                    var instance1 = A_0.Strings[1];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetChequeOrBillWorkflowCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Index 1 for codes 1 and 6 and index 0 for codes 0, 2, 3, 4 and 5, so the list needs two
        /// entries. For example, code 3 returns tabSheetCaption.Strings[0] even though
        /// UsesCheckBalance is true for it.
        /// </summary>
        public string GetCheckBalanceCaption(TTntStringList tabSheetCaption){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                    var result2 = tabSheetCaption.Strings[0];
                    return result2;
                case 1:
                case 6:
                    var instance1 = tabSheetCaption.Strings[1];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetCheckBalanceCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same mapping as GetChequeOrBillWorkflowCaption. For example, code 4 reads index 2, so
        /// three entries are needed whenever code 4 can occur.
        /// </summary>
        public string GetChangeStatusCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = A_0.Strings[0];
                    return result1;
                case 4:
                    var result2 = A_0.Strings[2];
                    return result2;
                case 5:
                    var instance1 = A_0.Strings[1];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetChangeStatusCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// A range-only check: true for every code from 0 to 6 and InternalException otherwise.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesForeignAndBaseCurrencies(){
            var mPaymentBaseFromType = this.mPaymentBaseFromType;
            if (mPaymentBaseFromType >= 0){
                if (mPaymentBaseFromType <= 6){
                    var result1 = true;
                    return result1;
                }
            }
            throw new InternalException("PaymentBaseFromType::UsesForeignAndBaseCurrencies: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Returns an empty string for codes 0 to 3 and 6 without reading A_0. Code 4 reads index 1
        /// and code 5 reads index 0, so two entries suffice.
        /// </summary>
        public string GetPKLabelCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = "";
                    return result1;
                case 4:
                    var result2 = A_0.Strings[1];
                    return result2;
                case 5:
                    var instance1 = A_0.Strings[0];
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::GetPKLabelCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0 to 3 and false for 4 to 6.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSwiftAndIban(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesSwiftAndIban: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping as GetDateOfCaption. For example, code 5 returns
        /// statisticBalanceBefore.Strings[2] and code 4 returns Strings[3].
        /// </summary>
        public string GetStatisticBalanceBeforeCaption(TTntStringList statisticBalanceBefore){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = statisticBalanceBefore.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = statisticBalanceBefore.Strings[0];
                    return instance1;
                case 4:
                    var result2 = statisticBalanceBefore.Strings[3];
                    return result2;
                case 5:
                    var result3 = statisticBalanceBefore.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetStatisticBalanceBeforeCaption: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping: codes 1, 2, 3 and 6 read index 0, code 0 reads index 1, code 5
        /// reads index 2 and code 4 reads index 3.
        /// </summary>
        public string GetStatisticTotalOfCaption(TTntStringList statisticTotalOf){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = statisticTotalOf.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = statisticTotalOf.Strings[0];
                    return instance1;
                case 4:
                    var result2 = statisticTotalOf.Strings[3];
                    return result2;
                case 5:
                    var result3 = statisticTotalOf.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetStatisticTotalOfCaption(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping. For example, code 0 reads A_0.Strings[1].
        /// </summary>
        public string GetRemovePaymentsMessage(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = A_0.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 4:
                    var result2 = A_0.Strings[3];
                    return result2;
                case 5:
                    var result3 = A_0.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetRemovePaymentsMessage(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Same four-way mapping. For example, code 4 reads
        /// removeBlockedPaymentsMessage.Strings[3], so that list needs four entries.
        /// </summary>
        public string GetRemoveBlockedPaymentsMessage(TTntStringList removeBlockedPaymentsMessage){
            switch (this.mPaymentBaseFromType){
                case 0:
                    var result1 = removeBlockedPaymentsMessage.Strings[1];
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var instance1 = removeBlockedPaymentsMessage.Strings[0];
                    return instance1;
                case 4:
                    var result2 = removeBlockedPaymentsMessage.Strings[3];
                    return result2;
                case 5:
                    var result3 = removeBlockedPaymentsMessage.Strings[2];
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::GetRemoveBlockedPaymentsMessage(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2, 3 and 6, the same table as UsesBalanceConsidering.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesMaximumTotal(){
            switch (this.mPaymentBaseFromType){
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 0:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesMaximumTotal: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for codes 0 and 5; codes 1, 2, 3, 4 and 6 return true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesStatisticDeviation(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 5:
                    var result2 = false;
                    return result2;
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                    var result1 = true;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesStatisticDeviation: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2, 3 and 6 and false for 0, 4 and 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesBalanceConsidering(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 4:
                case 5:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 3:
                case 6:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesBalanceConsidering: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 2, as are UsesCurrencyGrid and UsesSplitEcTransfer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesCurrencies(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
                case 2:
                    var instance1 = true;
                    return instance1;
            }
            throw new InternalException("PaymentBaseFromType::UsesCurrencies: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2 and 6, the same table as UsesRoundPaymentAmount.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesInvoiceCheckboxes(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
                case 1:
                case 2:
                case 6:
                    var result1 = true;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesInvoiceCheckboxes: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for codes 4 and 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesBaseDateDiscount(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesBaseDateDiscount: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for codes 4 and 5, the same table as UsesBaseDateDiscount and
        /// UsesShippingType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesExecuteDate(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesExecuteDate: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1 and 3; the other valid codes return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesPostChequeAccount(){
            switch (this.mPaymentBaseFromType){
                case 1:
                case 3:
                    var result2 = true;
                    return result2;
                case 0:
                case 2:
                case 4:
                case 5:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesPostChequeAccount: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesMemberNumber(){
            switch (this.mPaymentBaseFromType){
                case 1:
                    var result1 = true;
                    return result1;
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesMemberNumber: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 1, like UsesMemberNumber.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesEsrNumber(){
            switch (this.mPaymentBaseFromType){
                case 1:
                    var result1 = true;
                    return result1;
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesEsrNumber: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for code 2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesSplitEcTransfer(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    var result2 = false;
                    return result2;
                case 2:
                    var result3 = true;
                    return result3;
            }
            throw new InternalException("PaymentBaseFromType::UsesSplitEcTransfer: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Only code 3 reads index 1; every other valid code reads index 0.
        /// GetMaximumAmountLabelCaption uses the same mapping.
        /// </summary>
        public string GetMinimumAmountLabelCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 3:
                    var result1 = A_0.Strings[1];
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::GetMinimumAmountLabelCaption(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// Code 3 reads index 1 and the other valid codes read index 0. GetMaximumAmountCaption,
        /// despite its similar name, uses a different three-way mapping.
        /// </summary>
        public string GetMaximumAmountLabelCaption(TTntStringList A_0){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    var instance1 = A_0.Strings[0];
                    return instance1;
                case 3:
                    var result1 = A_0.Strings[1];
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::GetMaximumAmountLabelCaption(: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0, 4 and 5, the same table as UsesDiscountDate.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesValueDate(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesValueDate: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 0, 4 and 5 and false for 1, 2, 3 and 6.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesDiscountDate(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
            }
            throw new InternalException("PaymentBaseFromType::UsesDiscountDate: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// A range-only check: true for every code from 0 to 6 and InternalException for anything
        /// else.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TransactionDateFieldIsEnabledUntilIsPosted(){
            var mPaymentBaseFromType = this.mPaymentBaseFromType;
            if (mPaymentBaseFromType >= 0){
                if (mPaymentBaseFromType <= 6){
                    var result1 = true;
                    return result1;
                }
            }
            throw new InternalException("PaymentBaseFromType::TransactionDateFieldIsEnabledUntilIsPosted: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for codes 4 and 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DisplayStatusPrinted(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::DisplayStatusPrinted: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True only for codes 4 and 5, the same table as DisplayStatusPrinted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PostSinglePayments(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::PostSinglePayments: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// True for codes 1, 2, 4 and 5, the same table as UsesOpenItemStatusType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesBillNumber(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                case 6:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 4:
                case 5:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesBillNumber: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// False only for codes 0 and 3; codes 1, 2, 4, 5 and 6 return true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesDueDate(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 3:
                    var result1 = false;
                    return result1;
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    var result2 = true;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesDueDate: unknown PaymentBaseFromType");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool UsesShippingType(){
            switch (this.mPaymentBaseFromType){
                case 0:
                case 1:
                case 2:
                case 3:
                case 6:
                    var result1 = true;
                    return result1;
                case 4:
                case 5:
                    var result2 = false;
                    return result2;
            }
            throw new InternalException("PaymentBaseFromType::UsesShippingType: unknown PaymentBaseFromType");
        }

        /// <summary>
        /// When A_0 is false nothing happens; when it is true the business object is released. It
        /// is virtual, so a derived class can override it to add its own release steps.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0){
            if (A_0){
                this.DisposeBusinessObject();
            }
            return;
        }

        /// <summary>
        /// Calls Dispose(true) before GC.SuppressFinalize, following the usual IDisposable pattern.
        /// Because the business object field is not cleared, each further call to this method
        /// passes the same object to its Dispose again.
        /// </summary>
        public void Dispose(){
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Collects small unmanaged helpers for a mixed ATL/MFC and standard-library layer, each taking raw
 * pointers to the objects it reads or writes. Checked arithmetic helpers (dwn, eey, eez, efa, efd)
 * write a result through an out pointer and return 0 or an HRESULT built by HRESULT_FROM_WIN32.
 * Error-code helpers route CRT or COM codes into AfxThrow… exceptions or _com_issue_error.
 * Ownership helpers move, detach or free BSTRs, VARIANTs and handles by copying the stored pointer
 * and zeroing the source. Container helpers read a node pointer from the first 8 bytes of an
 * iterator and find the stored value 32 bytes into that node.
 */
using ATL;
using ATL.ATLImplementationDetails;
using CmnDSBaseInterfaces;
using LegacyVarDescInterfaces;
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using xt;

internal partial class Module1
{
    /// <summary>
    /// Placement form: the size is ignored and the caller's buffer comes back unchanged, so no
    /// memory is allocated here.
    /// </summary>
    internal unsafe static void* @new(ulong __unnamed000, void* _Where, r.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static int HRESULT_FROM_WIN32(uint x)
    {
        // Values that are zero or negative as an int pass through unchanged, so 0 stays success
        // and an existing HRESULT is not wrapped twice. Positive codes keep their low 16 bits,
        // ORed into 0x80070000; for example 5 becomes 0x80070005.
        uint h = ((int)x <= 0) ? x : ((x & 65535) | 2147942400u);
        return (int)h;
    }

    internal static int AfxCrtErrorCheck(int error)
    {
        // 0 and 80 are let through, 12 raises a memory exception, and every other code, 22 and 34
        // included, raises an invalid-argument exception; the input is returned only when no
        // exception is thrown.
        switch (error)
        {
            case 0:
            case 80:
                break;
            case 12:
                AfxThrowMemoryException();
                break;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            default:
                AfxThrowInvalidArgException();
                break;
        }
        return error;
    }

    /// <summary>
    /// Multiplies in 64 bits so the product cannot wrap before the check; 1000 * 1000 fits, while
    /// 65536 * 65536 = 2^32 exceeds uint.MaxValue and returns the error with *piResult left
    /// untouched.
    /// </summary>
    internal unsafe static int dwn(uint* piResult, uint iLeft, uint iRight)
    {
        ulong num = (ulong)iLeft * (ulong)iRight;
        if (num > uint.MaxValue)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *(int*)piResult = (int)num;
        return 0;
    }

    /// <summary>
    /// Ignores the string argument and returns the object pointer it was given; the same holds for
    /// each of the following one-line helpers up to dxk.
    /// </summary>
    internal unsafe static el* dwo(el* h, char* A_0)
    {
        return h;
    }

    internal unsafe static en* dwp(en* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ep* dwq(ep* h, char* A_0)
    {
        return h;
    }

    internal unsafe static er* dwr(er* h, char* A_0)
    {
        return h;
    }

    internal unsafe static et* dws(et* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ev* dwt(ev* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ex* dwu(ex* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ez* dwv(ez* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fb* dww(fb* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fd* dwx(fd* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ff* dwy(ff* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fh* dwz(fh* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fj* dxa(fj* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fl* dxb(fl* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fn* dxc(fn* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fp* dxd(fp* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fr* dxe(fr* h, char* A_0)
    {
        return h;
    }

    internal unsafe static ft* dxf(ft* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fv* dxg(fv* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fx* dxh(fx* h, char* A_0)
    {
        return h;
    }

    internal unsafe static fz* dxi(fz* h, char* A_0)
    {
        return h;
    }

    internal unsafe static gb* dxj(gb* h, char* A_0)
    {
        return h;
    }

    internal unsafe static gd* dxk(gd* h, char* A_0)
    {
        return h;
    }

    /// <summary>
    /// Only the single code compared here is turned into a memory exception; every other hr goes to
    /// AfxThrowOleException, so this method is used only for raising, never for returning.
    /// </summary>
    internal static void dxl(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal unsafe static void dxm(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        // The result of dwm is sorted exactly as in AfxCrtErrorCheck, so only 0 and 80 let the
        // call finish without an exception.
        int num = dwm(_S1, _S1max, _S2, _N);
        switch (num)
        {
            case 0:
            case 80:
                break;
            case 12:
                AfxThrowMemoryException();
                break;
            case 22:
            case 34:
                AfxThrowInvalidArgException();
                break;
            default:
                AfxThrowInvalidArgException();
                break;
        }
    }

    internal unsafe static void dxo(CComCriticalSection* h)
    {
    }

    /// <summary>
    /// Returns 0 when gnd succeeds. On failure GetLastError is read, and a value that is already
    /// zero or negative as an int is returned as is, while a positive one is wrapped by
    /// HRESULT_FROM_WIN32.
    /// </summary>
    internal unsafe static int dxp(CComCriticalSection* h)
    {
        int num = 0;
        if (gnd((_RTL_CRITICAL_SECTION*)h, 0u, 0u) == 0)
        {
            uint lastError = GetLastError();
            if ((int)lastError <= 0)
            {
                num = (int)lastError;
            }
            else
            {
                num = HRESULT_FROM_WIN32(lastError);
            }
        }
        return num;
    }

    /// <summary>
    /// Always reports success, because DeleteCriticalSection gives no result to check.
    /// </summary>
    internal unsafe static int dxq(CComCriticalSection* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
        return 0;
    }

    /// <summary>
    /// Duplicates the stored BSTR byte for byte using its byte length, so embedded nulls and odd
    /// byte counts survive; an empty (null) BSTR yields null without any allocation, and the caller
    /// owns the new string.
    /// </summary>
    internal unsafe static char* dyd(CComBSTR* h)
    {
        char* ptr = *(char**)h;
        if (ptr == null)
        {
            return null;
        }
        uint sz = SysStringByteLen(ptr);
        return SysAllocStringByteLen(*(char**)h, sz);
    }

    /// <summary>
    /// True when no BSTR is held, since the object's first pointer is its only state used here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool dye(CComBSTR* h)
    {
        return *(char**)(nint)h == null;
    }

    internal unsafe static void dzm(CComVariant* h)
    {
        VariantClear((tagVARIANT*)h);
    }

    internal unsafe static int dzo(CComVariant* h)
    {
        return VariantClear((tagVARIANT*)h);
    }

    internal unsafe static int dzp(CComVariant* h, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)h, pSrc);
    }

    /// <summary>
    /// Moves a VARIANT into this one rather than copying it: a null source gives a fixed negative
    /// error, and self-assignment does nothing and returns 0.
    /// </summary>
    internal unsafe static int dzq(CComVariant* h, tagVARIANT* pSrc)
    {
        if ((nint)pSrc == 0)
        {
            return -2147024809;
        }
        int num = 0;
        if (h != pSrc)
        {
            // The target is cleared before being overwritten so that whatever it owned is
            // released; if clearing fails, that HRESULT is returned and the source stays
            // untouched.
            num = VariantClear((tagVARIANT*)h);
            if (num >= 0)
            {
                // Copies the 24 raw bytes of the VARIANT, so any pointer it holds now belongs to
                // the target without a reference being added.
                int num2 = dwm(h, 24uL, pSrc, 24uL);
                switch (num2)
                {
                    case 0:
                    case 80:
                        break;
                    case 12:
                        AfxThrowMemoryException();
                        break;
                    case 22:
                    case 34:
                        AfxThrowInvalidArgException();
                        break;
                    default:
                        AfxThrowInvalidArgException();
                        break;
                }
                *(short*)pSrc = 0;
                num = 0;
            }
        }
        return num;
    }

    /// <summary>
    /// The string manager pointer is stored in the first 8 bytes of the nil-string data.
    /// </summary>
    internal unsafe static void dzu(CNilStringData* h, IAtlStringMgr* pMgr)
    {
        *(long*)h = (long)pMgr;
    }

    [SpecialName]
    internal unsafe static CFileTimeSpan* dzv(CFileTimeSpan* h, CFileTimeSpan* span)
    {
        *(ulong*)h = *(ulong*)span;
        return h;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    [SpecialName]
    internal unsafe static CDumpContext* dzx(CDumpContext* h, CDumpContext* dcSrc)
    {
        return h;
    }

    /// <summary>
    /// Move construction: the handle value is taken from h, and h is zeroed before n receives it,
    /// so only n can close the handle afterward.
    /// </summary>
    [SpecialName]
    internal unsafe static CHandle* dzy(CHandle* n, CHandle* h)
    {
        void* num = *(void**)h;
        *(long*)h = 0L;
        *(long*)n = (long)num;
        return n;
    }

    internal unsafe static void dzz(CHandle* n, void* h)
    {
        *(long*)n = (long)h;
    }

    /// <summary>
    /// Detaches the handle: the stored value is returned to the caller, who now owns it, and the
    /// object is left holding zero.
    /// </summary>
    internal unsafe static void* eaa(CHandle* h)
    {
        long num = *(long*)h;
        *(long*)h = 0L;
        return (void*)num;
    }

    internal unsafe static IAtlStringMgr* eaw(CAtlStringMgr* h)
    {
        return (IAtlStringMgr*)h;
    }

    /// <summary>
    /// Runs ear once at construction, and the same ear call is repeated by ebc, eia, eki and emp.
    /// </summary>
    internal unsafe static CAtlStringMgrStaticInitializer* eba(CAtlStringMgrStaticInitializer* h)
    {
        ear();
        return h;
    }

    internal unsafe static void* ebb(CAtlStringMgrStaticInitializer* h)
    {
        return h;
    }

    internal static void ebc()
    {
        ear();
    }

    [SpecialName]
    internal unsafe static hw* ebg(hw* h, hw* A_0)
    {
        return h;
    }

    internal unsafe static void ebr(exception_ptr* h)
    {
        __ExceptionPtrDestroy(h);
    }

    /// <summary>
    /// Allocates through the plain one-argument new, with no size threshold.
    /// </summary>
    internal unsafe static void* eby(ulong _Bytes)
    {
        return global::Module1.@new(_Bytes);
    }

    internal unsafe static void eca(_Container_base0* h)
    {
    }

    internal unsafe static void ecb(_Container_base0* h, _Container_base0* A_0)
    {
    }

    internal unsafe static void ecc(_Container_base0* h, _Fake_allocator* A_0)
    {
    }

    /// <summary>
    /// Only the first 8-byte word of the iterator is copied.
    /// </summary>
    internal unsafe static _Iterator_base12* ece(_Iterator_base12* h, _Iterator_base12* _Right)
    {
        *(long*)h = *(long*)_Right;
        return h;
    }

    internal unsafe static _Fake_proxy_ptr_impl* ecf(_Fake_proxy_ptr_impl* h, _Fake_allocator* A_0, _Container_base0* A_1)
    {
        return h;
    }

    internal unsafe static void ecg(_Fake_proxy_ptr_impl* h)
    {
    }

    /// <summary>
    /// Negative HRESULTs raise through _com_issue_error; zero and positive ones, success codes
    /// included, return quietly.
    /// </summary>
    internal static void ech(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// The target is initialized before VariantCopy so that the copy never clears uninitialized
    /// memory; a failed copy raises through _com_issue_error.
    /// </summary>
    [SpecialName]
    internal unsafe static _variant_t* ecl(_variant_t* h, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)h);
        int num = VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            _com_issue_error(num);
        }
        return h;
    }

    internal unsafe static void ecs(DSCComVariant* h)
    {
        VariantClear((tagVARIANT*)h);
    }

    internal unsafe static void eec(me* h)
    {
    }

    internal unsafe static void eed(mk* h)
    {
    }

    internal unsafe static mq* eee(iu* h)
    {
        return (mq*)h;
    }

    internal unsafe static mq* iwz(iu* h)
    {
        return (mq*)h;
    }

    internal unsafe static void eeh(mk._Bxty* h)
    {
    }

    internal unsafe static mq* eej(mq* h, mq* _Al)
    {
        return h;
    }

    [SpecialName]
    internal unsafe static mq* een(mq* h, mq* A_0)
    {
        return h;
    }

    internal unsafe static mq* eeo(me* h)
    {
        return (mq*)h;
    }

    internal unsafe static mq* ixa(me* h)
    {
        return (mq*)h;
    }

    internal unsafe static void eep(iu* h, iu* _Right)
    {
    }

    internal unsafe static void eer(mk._Bxty* h)
    {
    }

    internal unsafe static void ees(mk* h)
    {
    }

    internal unsafe static void eeu(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Returns the pointer to the larger value, or _Left on a tie.
    /// </summary>
    internal unsafe static ulong* eev(ulong* _Left, ulong* _Right)
    {
        ulong* result = ((*(ulong*)_Left >= *(ulong*)_Right) ? _Left : _Right);
        return result;
    }

    /// <summary>
    /// Checks headroom before adding: for tLeft = ulong.MaxValue - 5 and tRight = 6, the headroom 5
    /// is less than 6, so the overflow code is returned and *ptResult stays unchanged.
    /// </summary>
    internal unsafe static int eey(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *(ulong*)ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// A zero left factor returns 0 at once, which also keeps the division below from dividing by
    /// zero.
    /// </summary>
    internal unsafe static int eez(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (tLeft == 0)
        {
            *(ulong*)ptResult = 0uL;
            return 0;
        }
        // The test ulong.MaxValue / tLeft < tRight finds overflow without multiplying; for tLeft =
        // 2^32, the quotient is 2^32 - 1, so tRight = 2^32 is rejected.
        if (ulong.MaxValue / tLeft < tRight)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *(ulong*)ptResult = tLeft * tRight;
        return 0;
    }

    internal unsafe static int efa(int* ptResult, int tLeft, int tRight)
    {
        if (int.MaxValue - tLeft < tRight)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal unsafe static void efb(lr* h)
    {
        edv(h);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work; for
    /// n = 13 and nAlign = 8, 13 + 7 = 20, and 20 &amp; ~7 = 16.
    /// </summary>
    internal static int efc(int n, uint nAlign)
    {
        return n + (int)nAlign - 1 & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Same headroom test as eey, but at 32 bits; the sum is written through an int view of the
    /// same storage.
    /// </summary>
    internal unsafe static int efd(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return HRESULT_FROM_WIN32(534);
        }
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Returns the pointer to the smaller value; on a tie _Left is returned, because _Right &gt;=
    /// _Left holds.
    /// </summary>
    internal unsafe static ulong* eff(ulong* _Left, ulong* _Right)
    {
        ulong* result = ((*(ulong*)_Right >= *(ulong*)_Left) ? _Left : _Right);
        return result;
    }

    internal unsafe static mq* efg(mq* _Arg)
    {
        return _Arg;
    }

    internal unsafe static mk* efj(mk* _Val)
    {
        return _Val;
    }

    internal unsafe static void efk(sbyte** _Obj, sbyte** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal unsafe static sbyte* efl(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void efm(sbyte** _Obj)
    {
    }

    [SpecialName]
    internal unsafe static mp* efo(mp* h, mp* A_0)
    {
        return h;
    }

    /// <summary>
    /// Reports long.MaxValue as the largest size, while eft reports ulong.MaxValue for the
    /// allocator.
    /// </summary>
    internal unsafe static ulong efq(iu* h)
    {
        return long.MaxValue;
    }

    internal unsafe static ulong eft(mq* A_0)
    {
        return ulong.MaxValue;
    }

    internal unsafe static mq* efu(mq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates one byte more than the requested capacity, for example 16 bytes for a capacity of
    /// 15, and then puts the count back, so the caller sees *_Capacity unchanged.
    /// </summary>
    internal unsafe static sbyte* efv(mq* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity = *(long*)_Capacity + 1;
        sbyte* result = global::Module1.egf(_Al, (ulong)(*(long*)_Capacity));
        *(long*)_Capacity = *(long*)_Capacity - 1;
        return result;
    }

    internal unsafe static void efw(sbyte** _Obj, sbyte** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal unsafe static sbyte** efx(sbyte** _Val)
    {
        return _Val;
    }

    internal unsafe static sbyte** efy(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static long efz()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// A request for zero bytes returns null, one of 4096 bytes or more goes to egd, and smaller
    /// ones use plain new; egf applies the same split for the allocator.
    /// </summary>
    internal unsafe static void* ega(ulong _Bytes)
    {
        if (_Bytes == 0)
        {
            return null;
        }
        if (_Bytes >= 4096)
        {
            return egd(_Bytes);
        }
        return global::Module1.@new(_Bytes);
    }

    internal unsafe static sbyte* egb(mq* _Al, ulong* _Count)
    {
        return global::Module1.egf(_Al, (ulong)(*(long*)_Count));
    }

    internal unsafe static sbyte** egc(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte* egf(mq* h, ulong _Count)
    {
        return (_Count != 0) ? ((_Count >= 4096) ? ((sbyte*)egd(_Count)) : ((sbyte*)global::Module1.@new(_Count))) : null;
    }

    internal static ulong egg(ulong _Count)
    {
        return _Count;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, v.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static CObject* eho(CObject* h)
    {
        return h;
    }

    internal unsafe static void ehp(CObject* h)
    {
    }

    internal unsafe static void ehq(CObject* h, CArchive* ar)
    {
    }

    internal unsafe static void ehr(void* p)
    {
        delete(p);
    }

    internal unsafe static void ehs(CObject* h)
    {
    }

    internal unsafe static void eht(CObject* h, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Reads exactly nCount bytes through gnk, and any short read is reported as an end-of-file
    /// archive exception.
    /// </summary>
    internal unsafe static void ehv(CArchive* h, void* lpBuf, uint nCount)
    {
        if (gnk(h, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException((int)CArchiveException.cause.endOfFile, null);
        }
    }

    internal static void eia()
    {
        ear();
    }

    internal unsafe static CAssoc* eit(CAssoc* h, int key)
    {
        *(int*)h = key;
        return h;
    }

    internal unsafe static CPair* eiu(CPair* h, int keyval)
    {
        *(int*)h = keyval;
        return h;
    }

    /// <summary>
    /// Both pointers must be non-null, or an invalid-argument exception is raised; otherwise the
    /// result is 1 for equal ints and 0 for unequal ones.
    /// </summary>
    internal unsafe static int eiw(int* pElement1, int* pElement2)
    {
        if ((nint)pElement1 == 0 || (nint)pElement2 == 0)
        {
            AfxThrowInvalidArgException();
        }
        return (*pElement1 == *pElement2) ? 1 : 0;
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static long DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageW(lpMsg);
    }

    internal static void eki()
    {
        ear();
    }

    /// <summary>
    /// Calls eku with true first, and only then deletes the critical section at the start of the
    /// thread object, so eku still runs while the section exists.
    /// </summary>
    internal unsafe static void eko(torneTec.DAQServices.DsCDaqMpMeasurementThread* h)
    {
        eku(h, true);
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
    }

    internal unsafe static void* @new(ulong __unnamed000, void* _Where, m.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal unsafe static void delete(void* A_0, void* A_1, m.__clr_placement_new_t A_2)
    {
    }

    internal unsafe static CComBSTR* dyc(CComBSTR* h)
    {
        *(nint*)h = 0;
        return h;
    }

    /// <summary>
    /// Move assignment: if the two BSTR pointers differ, the old string is freed, src's pointer is
    /// taken, and src is nulled so that only h owns it. When both pointers are the same, neither
    /// object changes.
    /// </summary>
    internal unsafe static CComBSTR* eky(CComBSTR* h, CComBSTR* src)
    {
        char* ptr = *(char**)h;
        if (ptr != *(char**)src)
        {
            SysFreeString(ptr);
            *(nint*)h = *(nint*)src;
            *(nint*)src = 0;
        }
        return h;
    }

    internal unsafe static char* ekz(CComBSTR* h)
    {
        return *(char**)h;
    }

    internal unsafe static char** ela(CComBSTR* h)
    {
        return (char**)h;
    }

    /// <summary>
    /// Frees the held BSTR without nulling the field, so h must not be used again afterward.
    /// </summary>
    internal unsafe static void elb(CComBSTR* h)
    {
        SysFreeString(*(char**)h);
    }

    internal static void emp()
    {
        ear();
    }

    internal unsafe static void emr(_Iterator_base0* h, void* A_0)
    {
    }

    /// <summary>
    /// Always returns null, so no owning container is tracked for this iterator.
    /// </summary>
    internal unsafe static _Container_base0* ems(_Iterator_base0* h)
    {
        return null;
    }

    /// <summary>
    /// Iterators compare by the node pointer stored in their first word; enc and eoc test
    /// inequality, and epp and epy test equality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool enc(abg* h, abg* _Right)
    {
        return *(nint*)h != *(nint*)_Right;
    }

    internal unsafe static IVDVariable* enf(abh* h)
    {
        return *(IVDVariable**)h;
    }

    internal unsafe static IRaster* eni(abi* h)
    {
        return *(IRaster**)h;
    }

    internal unsafe static IVDRasterInfo* ent(aar* h, IUnknown* lp)
    {
        return epw((aat*)h, lp);
    }

    internal unsafe static aar* enu(aar* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static abl* enw(abk* h)
    {
        return *(abl**)h;
    }

    internal unsafe static IVDRasterInfo* enx(abk* h)
    {
        return *(IVDRasterInfo**)h;
    }

    internal unsafe static aav* enz(aav* h)
    {
        erg((aaf*)h);
        return h;
    }

    /// <summary>
    /// Reads the node pointer from the iterator and returns the address 32 bytes into that node,
    /// where the stored abm value sits; eob, eqa and eua do the same.
    /// </summary>
    internal unsafe static abm* eoa(aav* h)
    {
        return (abm*)(*(long*)h + 32);
    }

    internal unsafe static abm* eob(aav* h)
    {
        return (abm*)(*(long*)h + 32);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool eoc(aaw* h, aaw* _Right)
    {
        return *(nint*)h != *(nint*)_Right;
    }

    internal unsafe static aaf* eod(aaf* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static IUnknown* eof(aaq* h)
    {
        return *(IUnknown**)h;
    }

    /// <summary>
    /// The node found by esw for the key is written into the result iterator n, which is then
    /// returned.
    /// </summary>
    internal unsafe static aav* eoj(abo* h, aav* n, gn* _Keyval)
    {
        *(long*)n = esw(h, _Keyval);
        return n;
    }

    internal unsafe static aav* eol(abo* h, aav* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    /// <summary>
    /// Passes the same address under two pointer types to esy; eot does the same with etc.
    /// </summary>
    internal unsafe static void eon(abo* h)
    {
        esy((abs*)h, (abx*)h);
    }

    internal unsafe static aap* ixc(aap* h, aap* _Right)
    {
        eqj((abp*)h, (abp*)_Right);
        return h;
    }

    internal unsafe static abg* eop(abp* h, abg* n, gn* _Keyval)
    {
        *(long*)n = eta(h, _Keyval);
        return n;
    }

    internal unsafe static abg* eor(abp* h, abg* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    internal unsafe static void eot(abp* h)
    {
        etc((abu*)h, (abz*)h);
    }

    internal unsafe static char* eov(je* h)
    {
        return eqo((mj*)h);
    }

    /// <summary>
    /// The string's character pointer is moved back 24 bytes to its CStringData header, and that
    /// address is handed to emk; eqx does the same, and erz returns that header address.
    /// </summary>
    internal unsafe static void eoy(abb* h)
    {
        emk(*(long*)h - 24);
    }

    internal unsafe static aav* epd(aav* h, abr* A_0, abs* A_1)
    {
        *(long*)h = (long)A_0;
        return h;
    }

    internal unsafe static abg* epe(abg* h, abt* A_0, abu* A_1)
    {
        *(long*)h = (long)A_0;
        return h;
    }

    internal unsafe static void epf(md* h)
    {
    }

    internal unsafe static aaw* epg(aaw* h, abr* A_0, abs* A_1)
    {
        *(long*)h = (long)A_0;
        return h;
    }

    internal unsafe static void eph(mj* h)
    {
    }

    internal unsafe static abm* epl(abm* _Val)
    {
        return _Val;
    }

    internal unsafe static char* epm(char* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool epp(abg* h, abg* _Right)
    {
        return *(nint*)h == *(nint*)_Right;
    }

    internal unsafe static aag* epq(aag* h, abt* _Pnode, abu* _Plist)
    {
        *(long*)h = (long)_Pnode;
        return h;
    }

    internal unsafe static aat* env(aat* h)
    {
        *(long*)h = 0;
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool epy(aaw* h, aaw* _Right)
    {
        return *(nint*)h == *(nint*)_Right;
    }

    internal unsafe static aaw* epz(aaw* h)
    {
        erg((aaf*)h);
        return h;
    }

    internal unsafe static abm* eqa(aaw* h)
    {
        return (abm*)(*(long*)h + 32);
    }

    internal unsafe static aaf* eod(aaf* h, abr* _Pnode, abs* _Plist)
    {
        *(long*)h = (long)_Pnode;
        return h;
    }

    internal unsafe static void eqc(abs* h, abr* _Ptr)
    {
    }

    internal unsafe static abs* eqd(abo* h)
    {
        return (abs*)h;
    }

    internal unsafe static abx* eqe(abo* h)
    {
        return (abx*)h;
    }

    internal unsafe static void eqg(abu* h, abt* _Ptr)
    {
    }

    internal unsafe static abu* eqh(abp* h)
    {
        return (abu*)h;
    }

    internal unsafe static abz* eqi(abp* h)
    {
        return (abz*)h;
    }

    internal unsafe static mp* eqk(je* h)
    {
        return (mp*)h;
    }

    internal unsafe static void eqn(mj._Bxty* h)
    {
    }

    internal static ushort eqq()
    {
        return ushort.MaxValue;
    }

    /// <summary>
    /// Maps the end marker from eqq (ushort.MaxValue) to 0 and leaves every other value as it is;
    /// for example 65535 becomes 0 and 65 stays 65.
    /// </summary>
    internal static ushort eqr(ushort _Meta)
    {
        ushort result = ((_Meta == ushort.MaxValue) ? ((ushort)0) : _Meta);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eqs(ushort _Left, ushort _Right)
    {
        return _Left == _Right;
    }

    internal static ushort eqt([MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        return _Ch;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal static char equ(ushort _Meta)
    {
        return (char)_Meta;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eqv([MarshalAs(UnmanagedType.U2)] char _Left, [MarshalAs(UnmanagedType.U2)] char _Right)
    {
        return _Left == _Right;
    }

    internal unsafe static void eqx(aca* h)
    {
        emk(*(long*)h - 24);
    }

    internal unsafe static abd* epr(abd* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static aaz* erc(aaz* h)
    {
        *(long*)h = 0;
        return h;
    }

    /// <summary>
    /// Builds a new flag set from _Mode: bit 4 is set when bit 1 is clear, bit 2 when bit 2 is
    /// clear, bit 8 when bit 8 is set, and bit 16 when bit 4 is set. For example, _Mode 0 gives 6,
    /// and _Mode 12 gives 4 | 2 | 8 | 16 = 30.
    /// </summary>
    internal static int erd(int _Mode)
    {
        int i = 0;
        int num;
        if ((_Mode & 1) == 0)
        {
            num = i;
            i = num | 4;
        }
        if ((_Mode & 2) == 0)
        {
            i |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            i |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            i |= 16;
        }
        return i;
    }

    internal unsafe static aau* epx(aau* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static abx* erh(acb* h)
    {
        return (abx*)h;
    }

    /// <summary>
    /// The list's first word is replaced with the pointer returned by etp; erk does the same with
    /// etq.
    /// </summary>
    internal unsafe static void eri(abo* h)
    {
        *(long*)h = (long)etp((abx*)h);
    }

    internal unsafe static abz* erj(acc* h)
    {
        return (abz*)h;
    }

    internal unsafe static void erk(abp* h)
    {
        *(long*)h = (long)etq((abz*)h);
    }

    internal unsafe static aby* erl(abp* h, aby* n)
    {
        return n;
    }

    internal unsafe static mp* ern(md* h)
    {
        return (mp*)h;
    }

    internal unsafe static void ero(je* h, je* _Right)
    {
    }

    internal unsafe static void ert(mj._Bxty* h)
    {
    }

    internal unsafe static void eru(mj* h)
    {
    }

    internal unsafe static mp* efo(mp* h)
    {
        return h;
    }

    internal unsafe static void erw(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal unsafe static CStringData* erz(aca* h)
    {
        return (CStringData*)(*(long*)h - 24);
    }

    internal unsafe static abh* erb(abh* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static abi* esb(abi* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static abk* erf(abk* h)
    {
        *(long*)h = 0;
        return h;
    }

    internal unsafe static aby* esd(abp* h)
    {
        return (aby*)h;
    }

    /// <summary>
    /// _Count counts two-byte chars, so it is doubled into a byte count, and memmove lets the two
    /// ranges overlap.
    /// </summary>
    internal unsafe static char* ese(char* _First1, char* _First2, ulong _Count)
    {
        memmove(_First1, _First2, _Count * 2);
        return _First1;
    }

    /// <summary>
    /// Passes the one code that dxl turns into AfxThrowMemoryException, so this call always ends in
    /// that exception.
    /// </summary>
    internal static void esf()
    {
        dxl(-2147024882);
    }

    internal unsafe static aby* esg(acd* h)
    {
        return (aby*)h;
    }

    internal unsafe static gn* esj(gn* h, aca* strSrc)
    {
        gpf((ls*)h, strSrc);
        return h;
    }

    internal unsafe static acf* esn(acf* h, aav* _It)
    {
        *(long*)h = *(long*)_It;
        return h;
    }

    internal unsafe static aag* esp(aag* h, abg* _It)
    {
        *(long*)h = *(long*)_It;
        return h;
    }

    /// <summary>
    /// Compares the two pointers as unsigned 64-bit addresses and returns the higher one, or _Left
    /// on a tie.
    /// </summary>
    internal unsafe static char** esq(char** _Left, char** _Right)
    {
        char** result = ((*(ulong*)_Left >= *(ulong*)_Right) ? _Left : _Right);
        return result;
    }

    internal unsafe static char* esr(mp* _Al, ulong* _Count)
    {
        return eun(_Al, *(ulong*)_Count);
    }

    internal unsafe static char* ess(char* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static abj* est(abj* _Val)
    {
        return _Val;
    }

    internal unsafe static aap* esz(aap* _Arg)
    {
        return _Arg;
    }

    internal unsafe static mp* etd(mp* _Arg)
    {
        return _Arg;
    }

    internal unsafe static abm* etf(abm* _Val)
    {
        return _Val;
    }

    internal unsafe static char* etg(char* _Val)
    {
        return _Val;
    }

    internal unsafe static abs* eth(abs* _Val)
    {
        return _Val;
    }

    internal unsafe static abu* etj(abu* _Val)
    {
        return _Val;
    }

    internal unsafe static abz* etk(abz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static mj* etn(mj* _Val)
    {
        return _Val;
    }

    internal unsafe static void eto(char** _Obj, char** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    /// <summary>
    /// Swaps two node pointers through a temporary; ets does the same for two ulong counts.
    /// </summary>
    internal unsafe static void etr(abt** _Left, abt** _Right)
    {
        abt* num = *(abt**)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)num;
    }

    internal unsafe static void ets(ulong* _Left, ulong* _Right)
    {
        ulong num = *(ulong*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)num;
    }

    internal unsafe static void etv(char** _Obj)
    {
    }

    internal unsafe static acf* etz(acf* h)
    {
        erg((aaf*)h);
        return h;
    }

    internal unsafe static abm* eua(acf* h)
    {
        return (abm*)(*(long*)h + 32);
    }

    internal unsafe static aag* eub(abg* h, aag* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }

    /// <summary>
    /// Copies the iterator's node pointer into n, changing only its type view.
    /// </summary>
    internal unsafe static acf* euc(aav* h, acf* n)
    {
        *(long*)n = *(long*)h;
        return n;
    }
}

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal static partial class Module1
{
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe pj_ctx* proj_context_destroy(pj_ctx* p0);

	/// <summary>
	/// Allocates a block of 4096 bytes or more aligned to 32 bytes, with the address that @new
	/// gave kept just before it, so that ReleaseStringBuffer can free it again.
	/// </summary>
	internal static unsafe void* AllocateLargeAligned(ulong _Bytes)
	{
		ulong total = _Bytes + 39;
		if (total <= _Bytes)
		{
			ThrowBadArrayNewLength();
		}
		ulong raw = (ulong)@new(total);
		void** block = (void**)((raw + 39) & ~31uL);
		block[-1] = (void*)raw;
		return block;
	}

	/// <summary>
	/// The error for a count whose size in bytes cannot be held.
	/// </summary>
	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException("The array new length is too large.");
	}

	internal static unsafe sbyte* StringValueData(NativeStd.StringValue* s)
	{
		return s->_Myres > 15 ? s->_Bx._Ptr : s->_Bx._Buf;
	}

	internal static unsafe char* WideStringValueData(NativeStd.WideStringValue* s)
	{
		return s->_Myres > 7 ? s->_Bx._Ptr : s->_Bx._Buf;
	}

	/// <summary>
	/// Frees the string's heap buffer, if it has one, and leaves it empty.
	/// </summary>
	internal static unsafe void ReleaseStringBuffer(NativeStd.String* s)
	{
		NativeStd.StringValue* value = (NativeStd.StringValue*)s;
		if (value->_Myres > 15)
		{
			ulong bytes = value->_Myres + 1;
			void* block = value->_Bx._Ptr;
			if (bytes >= 4096)
			{
				bytes += 39;
				block = ((void**)block)[-1];
			}
			delete(block, bytes);
		}
		value->_Mysize = 0uL;
		value->_Myres = 15uL;
		value->_Bx._Buf[0] = 0;
	}

	/// <summary>
	/// Copies the contents of the right string, terminator included, into the empty left one.
	/// </summary>
	internal static unsafe void CopyStringContents(NativeStd.String* s, NativeStd.String* _Right)
	{
		NativeStd.StringValue* left = (NativeStd.StringValue*)s;
		ulong size = ((NativeStd.StringValue*)_Right)->_Mysize;
		sbyte* target = left->_Bx._Buf;
		ulong capacity = 15uL;
		if (size > 15)
		{
			capacity = size;
			target = AllocateCharsWithTerminator(CharAllocatorFromString(s), &capacity);
			left->_Bx._Ptr = target;
		}
		MoveChars(target, StringData(_Right), size + 1);
		left->_Mysize = size;
		left->_Myres = capacity;
	}

	internal static unsafe void DestroyNetworkData(my_network_data* s)
	{
		FreeHeadersHandle(&s->headers);
	}

	/// <summary>
	/// Destroys the PROJ object and frees the handle of the context it belongs to.
	/// </summary>
	internal static unsafe void DestroyProjState(ProjStateBlock* s)
	{
		s->pj = proj_destroy(s->pj);
		FreeContextHandle(&s->context);
	}

	internal static unsafe void DestroyProjOptions(ProjOptionsBlock* s)
	{
		s->ctx = proj_context_destroy(s->ctx);
	}

	/// <summary>
	/// How many bytes of [_First1, _Last1) make up at most _Count whole UTF-8 characters of up to
	/// 6 bytes each. The count stops at a byte that cannot start a character or continue one.
	/// </summary>
	internal static unsafe int Utf8Length(NativeStd.Utf8Codecvt* s, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count)
	{
		byte* next = (byte*)_First1;
		byte* last = (byte*)_Last1;
		for (; _Count > 0 && next < last; _Count--)
		{
			byte lead = *next;
			int length = lead < 0x80 ? 1 : lead < 0xC0 ? 0 : lead < 0xE0 ? 2 : lead < 0xF0 ? 3 : lead < 0xF8 ? 4 : lead < 0xFC ? 5 : lead < 0xFE ? 6 : 0;
			if (length == 0 || length > last - next)
			{
				break;
			}
			int i = 1;
			while (i < length && (next[i] & 0xC0) == 0x80)
			{
				i++;
			}
			if (i < length)
			{
				break;
			}
			next += length;
		}
		return (int)(next - (byte*)_First1);
	}

	/// <summary>
	/// Runs destructor on each of count elements of size bytes, the last first.
	/// </summary>
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		byte* element = (byte*)ptr + size * count;
		while (count > 0)
		{
			count--;
			element -= size;
			destructor(element);
		}
	}
}

using System.Runtime.InteropServices;

// The C and C++ runtime types that the module's helpers pass around. They are opaque but for the
// string values, whose layout the helpers read.

internal struct __std_exception_data
{
}

internal struct _s__ThrowInfo
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _Mbstatet
{
}

namespace d
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace e
{
	internal struct __clr_placement_new_t
	{
	}
}

namespace NativeStd
{
	internal struct StringPair
	{
	}

	internal struct WideStringPair
	{
	}

	internal struct _Container_base0
	{
	}

	internal struct _Fake_allocator
	{
	}

	internal struct _Fake_proxy_ptr_impl
	{
	}

	internal struct _Iterator_base12
	{
	}

	internal struct _Locinfo
	{
	}

	internal struct _Lockit
	{
	}

	/// <summary>
	/// The allocator of narrow strings.
	/// </summary>
	internal struct CharAllocator
	{
	}

	/// <summary>
	/// The allocator of wide strings.
	/// </summary>
	internal struct WideAllocator
	{
	}

	/// <summary>
	/// A narrow string; its value is a StringValue.
	/// </summary>
	internal struct String
	{
		internal StringValue _Mypair;
	}

	/// <summary>
	/// A narrow string value: the characters sit in the 16-byte buffer while the capacity is 15 or
	/// less, else on the heap.
	/// </summary>
	internal struct StringValue
	{
		internal _Bxty _Bx;
		internal ulong _Mysize;
		internal ulong _Myres;

		[StructLayout(LayoutKind.Explicit)]
		internal unsafe struct _Bxty
		{
			[FieldOffset(0)]
			internal fixed sbyte _Buf[16];

			[FieldOffset(0)]
			internal sbyte* _Ptr;
		}
	}

	/// <summary>
	/// A wide string; its value is a WideStringValue.
	/// </summary>
	internal struct WideString
	{
		internal WideStringValue _Mypair;
	}

	/// <summary>
	/// A wide string value: the characters sit in the 8-character buffer while the capacity is 7
	/// or less, else on the heap.
	/// </summary>
	internal struct WideStringValue
	{
		internal _Bxty _Bx;
		internal ulong _Mysize;
		internal ulong _Myres;

		[StructLayout(LayoutKind.Explicit)]
		internal unsafe struct _Bxty
		{
			[FieldOffset(0)]
			internal fixed char _Buf[8];

			[FieldOffset(0)]
			internal char* _Ptr;
		}
	}

	internal struct exception_ptr
	{
	}

	internal struct Codecvt
	{
	}

	internal struct Utf8Codecvt
	{
	}

	internal struct runtime_error
	{
	}

	internal struct locale
	{
		internal struct _Locimp
		{
		}

		internal struct facet
		{
		}
	}
}

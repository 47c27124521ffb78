/*
 * Tests Module1's native-memory helpers: GC-handle slots that hold managed objects inside native
 * structs, the network block that owns a headers handle, and allocation and release of character
 * buffers. It also covers inline and heap string layouts, overlapping copies, UTF-8 length
 * counting and the order of vector destruction. MakeString builds a NativeStd.String by hand. A
 * capacity of 15 or less keeps the text inside the struct, and a larger capacity allocates a
 * buffer from AllocateCharsWithTerminator. Read turns such a string back into managed text through
 * StringData and Utf8ToString.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text;
using SharpProj;
using Xunit;

/// <summary>
/// Handle slots, native blocks, and the string, memory and conversion helpers.
/// </summary>
public unsafe class NativeMemoryTests
{
    [Fact]
    public void SlotsHoldManagedObjectsUntilFreed()
    {
        StringSlot text;
        StringSlot* textSlot = &text;
        // After Free, the slot's first eight bytes are zero and reading it throws
        // InvalidOperationException, so a freed slot is never read back as a value.
        Module1.AllocStringHandle(textSlot);
        Module1.SetString(textSlot, "held");
        Assert.Equal("held", Module1.GetString(textSlot));
        Module1.FreeStringHandle(textSlot);
        Assert.Equal(0L, *(long*)textSlot);
        Assert.Throws<InvalidOperationException>(() => Module1.GetString(textSlot));

        using (var context = new ProjContext())
        {
            ContextSlot strong;
            Module1.AllocContextHandle(&strong);
            Module1.SetContext(&strong, context);
            Assert.Same(context, Module1.GetContext(&strong));
            Module1.FreeContextHandle(&strong);
            Assert.Equal(0L, *(long*)&strong);

            WeakContextSlot weak;
            // The weak slot stores a WeakReference. Its target is still reachable because context
            // stays alive inside the using block.
            Module1.AllocWeakContextHandle(&weak);
            Module1.SetWeakContext(&weak, new WeakReference<ProjContext>(context));
            Assert.True(Module1.GetWeakContext(&weak).TryGetTarget(out ProjContext target));
            Assert.Same(context, target);
            Module1.FreeWeakContextHandle(&weak);
            Assert.Equal(0L, *(long*)&weak);
        }
    }

    [Fact]
    public void TheNetworkBlockReleasesItsHeaders()
    {
        var headers = new WebHeaderCollection { { "Accept", "text/plain" } };
        // A 40-byte block holds the headers slot. Delete with flag 0 zeroes that slot and leaves
        // the block usable, because a new handle is allocated in it before the final call with
        // flag 1.
        my_network_data* data = (my_network_data*)Module1.@new(40);
        Module1.AllocHeadersHandle(&data->headers);
        Module1.SetHeaders(&data->headers, headers);
        Assert.Same(headers, Module1.GetHeaders(&data->headers));
        Assert.Same(headers, Module1.GetHeadersTarget(&data->headers));

        Module1.DeleteNetworkData(data, 0);
        Assert.Equal(0L, *(long*)&data->headers);
        Module1.AllocHeadersHandle(&data->headers);
        Module1.DeleteNetworkData(data, 1);
    }

    [Fact]
    public void AllocationPaths()
    {
        // Zero characters gives a null pointer, not an empty allocation.
        Assert.True(Module1.AllocateChars(null, 0) == null);
        ulong capacity = 15;
        // A capacity of 15 stays 15, and the buffer is deleted as 16 bytes: 15 characters plus the
        // terminator.
        sbyte* small = Module1.AllocateCharsWithTerminator(null, &capacity);
        Assert.Equal(15uL, capacity);
        Module1.delete(small, 16);

        // 4096 bytes and more are aligned, freeable by whoever frees large string buffers.
        char* wide = Module1.AllocateWideChars(null, 2048);
        // 2048 chars × 2 bytes = 4096, so this buffer takes the aligned path, and its address must
        // be a multiple of 32.
        Assert.Equal(0L, (long)wide % 32);
        NativeStd.String large = default;
        large._Mypair._Bx._Ptr = (sbyte*)wide;
        // A capacity of 4095 marks a heap buffer. Releasing hands the buffer back and resets the
        // capacity to the inline 15.
        large._Mypair._Myres = 4095;
        Module1.ReleaseStringBuffer(&large);
        Assert.Equal(15uL, large._Mypair._Myres);

        // (long.MaxValue + 1) wide chars overflow a 64-bit byte count, and the aligned request is
        // close to ulong.MaxValue. Both must raise OutOfMemoryException.
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateWideChars(null, (ulong)long.MaxValue + 1));
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateLargeAligned(ulong.MaxValue - 8));
    }

    private static NativeStd.String MakeString(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text + "\0");
        NativeStd.String value = default;
        // For "short", the capacity is 15 and six bytes (five plus the NUL) are copied into the
        // struct itself. For 5000 x's, the capacity is 5000 and the text goes to an allocated
        // buffer whose pointer is kept in _Ptr.
        ulong capacity = Math.Max((ulong)text.Length, 15);
        sbyte* target = (sbyte*)&value;
        if (capacity > 15)
        {
            target = Module1.AllocateCharsWithTerminator(null, &capacity);
            value._Mypair._Bx._Ptr = target;
        }
        fixed (byte* source = bytes)
        {
            Module1.MoveChars(target, (sbyte*)source, (ulong)bytes.Length);
        }
        value._Mypair._Mysize = (ulong)text.Length;
        value._Mypair._Myres = capacity;
        return value;
    }

    private static string Read(NativeStd.String* value)
    {
        // The stored size bounds the decode, not the terminator.
        return Module1.Utf8ToString(Module1.StringData(value), (int)value->_Mypair._Mysize);
    }

    [Fact]
    public void StringsAreAssignedAndReadBack()
    {
        NativeStd.String shortText = MakeString("short");
        NativeStd.String longText = MakeString(new string('x', 5000));
        NativeStd.String left = MakeString("");

        // Assigning long text into an empty string gives left its own 5000-capacity buffer instead
        // of sharing longText's pointer.
        Module1.AssignString(&left, &longText);
        Assert.Equal(new string('x', 5000), Read(&left));
        Assert.Equal(5000uL, left._Mypair._Myres);
        Assert.True(Module1.StringData(&left) != Module1.StringData(&longText));

        Module1.AssignString(&left, &shortText);
        Assert.Equal("short", Read(&left));
        // Assigning short text moves it inline, so the data pointer equals the struct's own
        // address. The self-assignment that follows must leave it intact.
        Assert.True(Module1.StringData(&left) == (sbyte*)&left);
        Module1.AssignString(&left, &left);
        Assert.Equal("short", Read(&left));

        Module1.ReleaseStringBuffer(&longText);
        // A null pointer with length 0 yields null, not an empty string.
        Assert.Null(Module1.Utf8ToString(null, 0));

        NativeStd.WideString wideText = default;
        // For wide strings, a capacity of 7 means inline data. With 8, the data pointer is _Ptr
        // itself, which is only compared here and never dereferenced.
        wideText._Mypair._Myres = 7;
        Assert.True(Module1.WideStringData(&wideText) == (char*)&wideText);
        wideText._Mypair._Myres = 8;
        wideText._Mypair._Bx._Ptr = (char*)64;
        Assert.True(Module1.WideStringData(&wideText) == (char*)64);
    }

    [Fact]
    public void MoveCharsAllowsOverlap()
    {
        fixed (byte* text = Encoding.ASCII.GetBytes("abcdef"))
        {
            // Copies five bytes forward by one within the same buffer. A front-to-back copy would
            // spread 'a' across the buffer, while an overlap-aware move gives "aabcde".
            Module1.MoveChars((sbyte*)text + 1, (sbyte*)text, 5);
            Assert.Equal("aabcde", Module1.Utf8ToString((sbyte*)text, 6));
        }
    }

    [Fact]
    public void CodecvtLengthCountsWholeUtf8Characters()
    {
        _Mbstatet state;
        fixed (byte* text = Encoding.UTF8.GetBytes("aé€😀"))
        {
            sbyte* first = (sbyte*)text;
            // The bytes are a(1) é(2) €(3) 😀(4), 10 in all. A limit of 2 characters covers a and
            // é, which is 3 bytes. With the end at 9 the emoji is cut, so 6 bytes count. Starting
            // at é's second byte gives 0.
            Assert.Equal(3, Module1.CodecvtLength(null, &state, first, first + 10, 2));
            Assert.Equal(10, Module1.CodecvtLength(null, &state, first, first + 10, 10));
            Assert.Equal(6, Module1.CodecvtLength(null, &state, first, first + 9, 10));   // a cut character
            Assert.Equal(0, Module1.CodecvtLength(null, &state, first + 2, first + 10, 10)); // a continuation byte
            sbyte* next;
            // Unshift writes nothing: next stays at first, and 3 is noconv in the std::codecvt
            // result codes.
            Assert.Equal(3, Module1.CodecvtUnshift(null, &state, first, first + 10, &next));
            Assert.True(next == first);
        }
    }

    /// <summary>
    /// Records element addresses in the order the destructor callback receives them.
    /// </summary>
    private static readonly List<long> destroyed = new List<long>();

    private static void Destroy(void* element) => destroyed.Add((long)element);

    [Fact]
    public void VectorDestructorRunsLastFirst()
    {
        destroyed.Clear();
        long* elements = stackalloc long[3];
        // Three 8-byte elements, expected to be destroyed from elements+2 down to elements.
        Module1.__ehvec_dtor(elements, 8, 3, &Destroy);
        Assert.Equal(new[] { (long)(elements + 2), (long)(elements + 1), (long)elements }, destroyed);
    }

    [Fact]
    public void ResolvesAMethodOfThisModule()
    {
        MethodInfo method = typeof(Module1).GetMethod("IdentityCount", BindingFlags.NonPublic | BindingFlags.Static);
        // The metadata token is passed cast as a pointer. Resolving it must give the same entry
        // point that the runtime reports for the method.
        delegate*<void*> entry = Module1.ResolveMethodPointer((delegate*<void*>)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)entry);
    }
}

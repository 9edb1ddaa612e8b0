// Stand-in for the protobuf runtime's code that the QTFL module's global functions call: the
// repeated fields, the messages' construction and copy, the arena's hook and the library's shutdown,
// over the 32-bit layouts those functions use.
using System;

internal partial class Module1
{
    // ---- protobuf: RepeatedPtrFieldBase holds its arena, size, total size and the address of its
    // Rep (allocated size, then the elements' addresses).

    private unsafe static void* RepeatedPtrGet(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (void*)*(int*)(*(int*)((byte*)self + 12) + 4 + 4 * index);
    }

    internal unsafe static QTFL.EventParam* evh(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.EventParam*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.SegmentParam* evj(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.SegmentParam*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.IDTable_ID* evl(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.IDTable_ID*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.IDTable_Ch_ID* evm(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.IDTable_Ch_ID*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.IDTable_Ch_inEvent_ID* evo(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.IDTable_Ch_inEvent_ID*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.IDTable_Ch_inEvent_ID* evp(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.IDTable_Ch_inEvent_ID*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.Tuning.TofCalibrationTable_Entry* evr(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.Tuning.TofCalibrationTable_Entry*)RepeatedPtrGet(self, index);
    }

    internal unsafe static QTFL.Tuning.TofCalibrationTable* evs(google.protobuf.@internal.RepeatedPtrFieldBase* self, int index)
    {
        return (QTFL.Tuning.TofCalibrationTable*)RepeatedPtrGet(self, index);
    }

    // Add: a cleared element again, else a new SegmentParam.
    internal unsafe static QTFL.SegmentParam* evk(google.protobuf.@internal.RepeatedPtrFieldBase* self, int prototype)
    {
        int* field = (int*)self;
        int* rep = (int*)field[3];
        if (rep != null && field[1] < rep[0])
        {
            return (QTFL.SegmentParam*)rep[1 + field[1]++];
        }
        if (rep == null || rep[0] == field[2])
        {
            int total = Math.Max(4, field[2] * 2);
            int* grown = (int*)@new((uint)(4 + 4 * total));
            grown[0] = rep != null ? rep[0] : 0;
            if (rep != null)
            {
                Buffer.MemoryCopy(rep + 1, grown + 1, 4 * rep[0], 4 * rep[0]);
                delete(rep, (uint)(4 + 4 * field[2]));
            }
            field[3] = (int)grown;
            field[2] = total;
            rep = grown;
        }
        rep[0]++;
        QTFL.SegmentParam* element = gca((google.protobuf.Arena*)field[0]);
        rep[1 + field[1]++] = (int)element;
        return element;
    }

    // ---- protobuf: messages. A new message is all defaults, that is zero.

    private unsafe static void* MessageConstruct(void* message, uint size)
    {
        // Every byte is zeroed, including the vtable pointer. Protobuf's generated constructors
        // instead set the vtable and point string fields at the shared empty string.
        new Span<byte>(message, (int)size).Clear();
        return message;
    }

    /// <summary>
    /// With an arena this still takes the message from the heap, whereas protobuf would place it in
    /// the arena's own blocks, which the arena owns and frees.
    /// </summary>
    internal unsafe static QTFL.SegmentParam* gca(google.protobuf.Arena* arena)
    {
        if (arena != null)
        {
            crv(arena, null, 32u);
        }
        return (QTFL.SegmentParam*)MessageConstruct(@new(32u), 32u);
    }

    internal unsafe static QTFL.Tuning.DigitizerSetting* hpa(QTFL.Tuning.DigitizerSetting* self)
    {
        return (QTFL.Tuning.DigitizerSetting*)MessageConstruct(self, 72u);
    }

    internal unsafe static QTFL.Tuning.ProfileDecimationParameter* hpb(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        return (QTFL.Tuning.ProfileDecimationParameter*)MessageConstruct(self, 32u);
    }

    internal unsafe static QTFL.Tuning.RingingReductionParameterSet* hpc(QTFL.Tuning.RingingReductionParameterSet* self)
    {
        return (QTFL.Tuning.RingingReductionParameterSet*)MessageConstruct(self, 20u);
    }

    internal unsafe static QTFL.Tuning.RingingReductionParameter* hpd(QTFL.Tuning.RingingReductionParameter* self)
    {
        return (QTFL.Tuning.RingingReductionParameter*)MessageConstruct(self, 16u);
    }

    internal unsafe static QTFL.Tuning.RingingReductionFilter* hpe(QTFL.Tuning.RingingReductionFilter* self)
    {
        return (QTFL.Tuning.RingingReductionFilter*)MessageConstruct(self, 28u);
    }

    internal unsafe static QTFL.IDTable_Ch_inEvent* hpj(QTFL.IDTable_Ch_inEvent* self)
    {
        return (QTFL.IDTable_Ch_inEvent*)MessageConstruct(self, 28u);
    }

    internal unsafe static QTFL.IDTable_Ch* hpk(QTFL.IDTable_Ch* self)
    {
        return (QTFL.IDTable_Ch*)MessageConstruct(self, 28u);
    }

    internal unsafe static QTFL.IDTable* hpm(QTFL.IDTable* self)
    {
        return (QTFL.IDTable*)MessageConstruct(self, 28u);
    }

    internal unsafe static QTFL.SegmentArray* hpp(QTFL.SegmentArray* self)
    {
        return (QTFL.SegmentArray*)MessageConstruct(self, 28u);
    }

    internal unsafe static QTFL.EventArray* hps(QTFL.EventArray* self)
    {
        return (QTFL.EventArray*)MessageConstruct(self, 28u);
    }

    // EventParam's copy (112 bytes): the values whole, the two strings (at 24 and 28) copied anew.
    internal unsafe static void hpr(QTFL.EventParam* self, QTFL.EventParam* from)
    {
        Buffer.MemoryCopy(from, self, 112, 112);
        for (int offset = 24; offset <= 28; offset += 4)
        {
            std.ep* source = *(std.ep**)((byte*)from + offset);
            if (source != null)
            {
                std.ep* copy = (std.ep*)MessageConstruct(@new(24u), 24u);
                *(uint*)((byte*)copy + 20) = 15u;
                dgq(copy, 0u, 0u, StringData(source), *(uint*)((byte*)source + 16));
                *(int*)((byte*)self + offset) = (int)copy;
            }
        }
    }

    // Arena's allocation hook (at 60), called with the type, the size and the hooks' cookie (at 72).
    internal unsafe static void hqb(google.protobuf.Arena* self, type_info* allocated_type, uint n)
    {
        int hook = *(int*)((byte*)self + 60);
        if (hook != 0)
        {
            ((delegate* unmanaged[Cdecl]<type_info*, ulong, void*, void>)hook)(allocated_type, n, (void*)*(int*)((byte*)self + 72));
        }
    }

    private static readonly System.Collections.Generic.List<Action> s_shutdownFunctions = new System.Collections.Generic.List<Action>();

    // ShutdownProtobufLibrary: the registered shutdown functions, last first, once.
    internal static void hqc()
    {
        for (int index = s_shutdownFunctions.Count - 1; index >= 0; index--)
        {
            s_shutdownFunctions[index]();
        }
        s_shutdownFunctions.Clear();
    }
}

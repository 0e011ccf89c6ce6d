#!/usr/bin/env python3
# Writes EmptyDll.dll (the EmptyDll resource of Properties/Resources.resx): the smallest
# resource-only PE32 DLL, which IconLib's PEFormat copies to a temp file and fills with icon
# resources through BeginUpdateResource/UpdateResource/EndUpdateResource. It has no code and no
# entry point, and one empty .rsrc section for the resources to go in.
import os
import struct

FILE_ALIGN, SECT_ALIGN, RSRC_RVA = 0x200, 0x1000, 0x1000

dos = struct.pack('<2s58xI', b'MZ', 0x40)  # e_magic, e_lfanew
coff = struct.pack('<HHIIIHH', 0x14C, 1, 0, 0, 0, 0xE0, 0x2102)  # i386, 1 section, DLL|32BIT|EXECUTABLE
dirs = [(0, 0)] * 16
dirs[2] = (RSRC_RVA, 16)  # resource directory
opt = struct.pack('<HBBIIIIIIIIIHHHHHHIIIIHHIIIIII',
                  0x10B, 0, 0, 0, FILE_ALIGN, 0, 0, 0, RSRC_RVA, 0x10000000,
                  SECT_ALIGN, FILE_ALIGN, 4, 0, 0, 0, 4, 0, 0,
                  RSRC_RVA + SECT_ALIGN, FILE_ALIGN, 0, 2, 0,
                  0x100000, 0x1000, 0x100000, 0x1000, 0, 16)
opt += b''.join(struct.pack('<II', rva, size) for rva, size in dirs)
section = struct.pack('<8sIIIIIIHHI', b'.rsrc', 16, RSRC_RVA, FILE_ALIGN, FILE_ALIGN, 0, 0, 0, 0, 0x40000040)
headers = dos + b'PE\0\0' + coff + opt + section
# The section holds an empty IMAGE_RESOURCE_DIRECTORY (16 zero bytes).
image = headers.ljust(FILE_ALIGN, b'\0') + b'\0' * FILE_ALIGN

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'EmptyDll.dll'), 'wb') as f:
    f.write(image)

# Stand-in data of a Warcraft III install, written for build.sh: the map the replays were played
# on (its war3map.j and war3map.w3i; build.sh packs them into an MPQ), and .w3g replays the game
# would have recorded into replay/ (header version 1, zlib blocks, records and actions as the
# replay format documents them). The replays carry the map checksum the game computes for 1.18+
# (seed 0x8740179B joined with the hash of war3map.j), so the map in Maps/ is found by checksum.
import os
import struct
import sys
import zlib

out, mapdir = sys.argv[1], sys.argv[2]


def join(a, b):
    a = (a ^ b) & 0xFFFFFFFF
    return ((a << 3) | (a >> 29)) & 0xFFFFFFFF


def hash_bytes(data):
    h, i = 0, 0
    while i + 3 < len(data):
        h = join(h, struct.unpack_from('<I', data, i)[0])
        i += 4
    for b in data[i:]:
        h = join(h, b)
    return h


def item(code):
    return struct.pack('<I', (ord(code[0]) << 24) | (ord(code[1]) << 16) | (ord(code[2]) << 8) | ord(code[3]))


def train(code):
    # ability action 0x10: flags, item id, two unused dwords
    return b'\x10' + struct.pack('<H', 0x40) + item(code) + bytes(8)


def sz(s):
    return s.encode('utf-8') + b'\0'


def player(record, pid, name):
    return bytes([record, pid]) + sz(name) + b'\x01\x00' + (bytes(4) if record == 0x16 else b'')


def encoded(data):
    # every byte made odd; the mask byte tells which were odd already
    res = b''
    for i in range(0, len(data), 7):
        mask, chunk = 1, b''
        for j, d in enumerate(data[i:i + 7]):
            if d % 2 == 0:
                chunk += bytes([d + 1])
            else:
                chunk += bytes([d])
                mask |= 1 << (j + 1)
        res += bytes([mask]) + chunk
    return res + b'\0'


def replay(path, version, map_path, checksum, names, races, units):
    body = struct.pack('<I', 0x110) + player(0x00, 1, names[0])
    body += sz('ObvaLin stand-in') + b'\0'
    body += encoded(bytes([2, 0x48, 6, 0, 0, 0, 0, 0, 0]) + struct.pack('<I', checksum) + sz(map_path) + sz(names[0]) + b'\0')
    body += struct.pack('<III', 2, 9, 0) + player(0x16, 2, names[1])
    slots = b''.join(bytes([i + 1, 100, 2, 0, i, i, races[i], 1, 100]) for i in range(2))
    body += b'\x19' + struct.pack('<HB', len(slots) + 7, 2) + slots + struct.pack('<IBB', 12345, 0, 2)
    for i in range(2):
        actions = b''.join(train(u) for u in units[i])
        body += b'\x1F' + struct.pack('<HHBH', len(actions) + 5, 1000, i + 1, len(actions)) + actions
    body += b'\x1F' + struct.pack('<HH', 2, 60000)
    body += b'\x17' + struct.pack('<IBII', 1, 2, 9, 1) + b'\x17' + struct.pack('<IBII', 1, 1, 9, 1)
    blocks, count = b'', 0
    for i in range(0, len(body), 8192):
        block = zlib.compress(body[i:i + 8192].ljust(8192, b'\0'))
        blocks += struct.pack('<HHI', len(block), 8192, 0) + block
        count += 1
    head = b'Warcraft III recorded game\x1A\0' + struct.pack('<IIIII', 0x44, 0x44 + len(blocks), 1, count * 8192, count)
    head += b'PX3W' + struct.pack('<IHHII', version, 6059, 0x8000, 62000, 0)
    with open(os.path.join(out, 'replay', path), 'wb') as f:
        f.write(head + blocks)


os.makedirs(mapdir, exist_ok=True)
os.makedirs(os.path.join(out, 'replay'), exist_ok=True)
script = b'// stand-in map script\r\nfunction main takes nothing returns nothing\r\nendfunction\r\n'
with open(os.path.join(mapdir, 'war3map.j'), 'wb') as f:
    f.write(script)
with open(os.path.join(mapdir, 'war3map.w3i'), 'wb') as f:
    f.write(struct.pack('<III', 18, 1, 6059) + sz('Stand In') + sz('ObvaLin') + sz('A map for the stand-in game') + sz('1v1'))
checksum = join(0x8740179B, hash_bytes(script))
stand_in = 'Maps\\FrozenThrone\\(2)StandIn.w3x'
human, orc = ['Hpal', 'Hamg', 'hfoo', 'hfoo', 'hpea', 'hrif'], ['Obla', 'Oshd', 'ogru', 'opeo', 'opeo']
ne, ud = ['Edem', 'Ewar', 'earc', 'ewsp'], ['Udea', 'Ucrl', 'ugho', 'uaco']
replay('Stand In 1.22.w3g', 22, stand_in, checksum, ['Alice', 'Bob'], [0x41, 0x42], [human, orc])
replay('Stand In 1.22 b.w3g', 22, stand_in, checksum, ['Carol', 'Dave'], [0x44, 0x48], [ne, ud])
replay('Stand In 1.21.w3g', 21, stand_in, checksum, ['Erin', 'Frank'], [0x41, 0x48], [human, ud])
replay('No Map.w3g', 22, 'Maps\\FrozenThrone\\(2)Missing.w3x', 0x12345678, ['Gina', 'Hank'], [0x42, 0x44], [orc, ne])

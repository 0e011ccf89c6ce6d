/* Stand-in maker for the game's data archives (war3.mpq, war3x.mpq, war3patch.mpq, maps): what
 * Blizzard's tools made. Two commands:
 *   mpqtool blp OUT.blp          a 64x64 command-button icon as the game stores it: BLP1 holding
 *                                a JPEG of four raw channels B,G,R,A; colour taken from the name
 *   mpqtool mpq OUT.mpq NAME=FILE...  an MPQ archive (Debian's StormLib) holding FILE as NAME
 *                                (zlib-compressed) */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <jpeglib.h>
#include <StormLib.h>

#define SIDE 64

static int blp(const char *out)
{
	uint32_t h = 2166136261u;
	for (const char *p = strrchr(out, '/') ? strrchr(out, '/') + 1 : out; *p; p++)
		h = (h ^ (unsigned char)*p) * 16777619u;

	struct jpeg_compress_struct c;
	struct jpeg_error_mgr err;
	unsigned char *jpeg = NULL;
	unsigned long size = 0;
	c.err = jpeg_std_error(&err);
	jpeg_create_compress(&c);
	jpeg_mem_dest(&c, &jpeg, &size);
	c.image_width = SIDE;
	c.image_height = SIDE;
	c.input_components = 4;
	c.in_color_space = JCS_CMYK;
	jpeg_set_defaults(&c);
	jpeg_set_quality(&c, 90, TRUE);
	c.write_Adobe_marker = FALSE;
	jpeg_start_compress(&c, TRUE);
	unsigned char row[SIDE * 4];
	for (int y = 0; y < SIDE; y++)
	{
		for (int x = 0; x < SIDE; x++)
		{
			int edge = x < 4 || y < 4 || x >= SIDE - 4 || y >= SIDE - 4;
			row[x * 4] = edge ? 40 : (h & 0xFF);
			row[x * 4 + 1] = edge ? 40 : ((h >> 8) & 0xFF);
			row[x * 4 + 2] = edge ? 40 : ((h >> 16) & 0xFF) ^ (x * 2);
			row[x * 4 + 3] = 255;
		}
		JSAMPROW r = row;
		jpeg_write_scanlines(&c, &r, 1);
	}
	jpeg_finish_compress(&c);
	jpeg_destroy_compress(&c);

	/* the JPEG header up to the SOS marker is shared by the mipmaps; mipmap 0 is the rest */
	uint32_t sos = 2;
	while (jpeg[sos] != 0xFF || jpeg[sos + 1] != 0xDA)
		sos++;
	uint32_t head[7 + 32 + 1] = { 0, 0, 8, SIDE, SIDE, 4, 1 };
	memcpy(head, "BLP1", 4);
	head[7] = sizeof(head) + sos;
	head[7 + 16] = size - sos;
	head[7 + 32] = sos;
	FILE *f = fopen(out, "wb");
	if (f == NULL)
		return 1;
	fwrite(head, sizeof(head), 1, f);
	fwrite(jpeg, size, 1, f);
	fclose(f);
	free(jpeg);
	return 0;
}

static int mpq(const char *out, int count, char **pairs)
{
	HANDLE archive;
	remove(out);
	if (!SFileCreateArchive(out, MPQ_CREATE_LISTFILE, count + 4, &archive))
	{
		fprintf(stderr, "mpqtool: cannot create %s (%u)\n", out, GetLastError());
		return 1;
	}
	for (int i = 0; i < count; i++)
	{
		char *eq = strchr(pairs[i], '=');
		if (eq == NULL)
			return 1;
		*eq = 0;
		if (!SFileAddFileEx(archive, eq + 1, pairs[i], MPQ_FILE_COMPRESS, MPQ_COMPRESSION_ZLIB, MPQ_COMPRESSION_ZLIB))
		{
			fprintf(stderr, "mpqtool: cannot add %s (%u)\n", eq + 1, GetLastError());
			return 1;
		}
	}
	return SFileCloseArchive(archive) ? 0 : 1;
}

int main(int argc, char **argv)
{
	if (argc >= 3 && strcmp(argv[1], "blp") == 0)
		return blp(argv[2]);
	if (argc >= 3 && strcmp(argv[1], "mpq") == 0)
		return mpq(argv[2], argc - 3, argv + 3);
	fprintf(stderr, "usage: mpqtool blp OUT.blp | mpqtool mpq OUT.mpq NAME=FILE...\n");
	return 2;
}

/*
 * Stand-in for the Intel JPEG Library 1.5 (ijl15.dll, Windows x86 only) that
 * Obmevia.BlpConvert.Ijl15.NativeMethods calls: ijlInit, ijlFree, ijlRead (JPEG in a
 * buffer) and ijlErrorStr, decoding with libjpeg. JPEG_CORE_PROPERTIES has the layout
 * declared in MpqSharp/src/Obmevia/BlpConvert/Ijl15/IjlTypes.cs: keep the two in sync.
 */
#include <stdio.h>
#include <stdlib.h>
#include <setjmp.h>
#include <jpeglib.h>
#include <jerror.h>

enum { IJL_OK = 0, IJL_MEMORY_ERROR = -5, IJL_INVALID_JPEG_PROPERTIES = -8, IJL_ERR_NOT_JPEG = -13, IJL_ERR_DATA = -21 };
enum { IJL_JBUFF_READPARAMS = 1, IJL_JBUFF_READWHOLEIMAGE = 3 };
enum { IJL_RGB = 1, IJL_BGR = 2, IJL_YCBCR = 3, IJL_OTHER = 255 };

typedef struct
{
	int UseJPEGPROPERTIES;
	unsigned char *DIBBytes;
	int DIBWidth;
	int DIBHeight;
	int DIBPadBytes;
	int DIBChannels;
	int DIBColor;
	int DIBSubsampling;
	const char *JPGFile;
	unsigned char *JPGBytes;
	int JPGSizeBytes;
	int JPGWidth;
	int JPGHeight;
	int JPGChannels;
	int JPGColor;
	int JPGSubsampling;
	int JPGThumbWidth;
	int JPGThumbHeight;
	int cconversion_reqd;
	int upsampling_reqd;
	int jquality;
	void *Internal;
} JPEG_CORE_PROPERTIES;

/* what the library keeps behind Internal between ijlInit and ijlFree */
typedef struct
{
	struct jpeg_decompress_struct d;
	struct jpeg_error_mgr e;
	jmp_buf jb;
} STATE;

static void on_error(j_common_ptr c)
{
	longjmp(((STATE *)c->client_data)->jb, 1);
}

static void no_output(j_common_ptr c)
{
	(void)c; /* like the IJL, print no warnings */
}

int ijlInit(JPEG_CORE_PROPERTIES *p)
{
	STATE *s = calloc(1, sizeof(STATE));
	if (!s)
		return IJL_MEMORY_ERROR;
	s->d.err = jpeg_std_error(&s->e);
	s->e.error_exit = on_error;
	s->e.output_message = no_output;
	s->d.client_data = s;
	jpeg_create_decompress(&s->d);
	p->UseJPEGPROPERTIES = 0;
	p->DIBBytes = NULL;
	p->DIBWidth = p->DIBHeight = p->DIBPadBytes = 0;
	p->DIBChannels = 3;
	p->DIBColor = IJL_BGR;
	p->JPGFile = NULL;
	p->JPGBytes = NULL;
	p->JPGSizeBytes = p->JPGWidth = p->JPGHeight = 0;
	p->JPGChannels = 3;
	p->JPGColor = IJL_YCBCR;
	p->cconversion_reqd = p->upsampling_reqd = 1;
	p->jquality = 75;
	p->Internal = s;
	return IJL_OK;
}

int ijlFree(JPEG_CORE_PROPERTIES *p)
{
	STATE *s = p->Internal;
	if (s)
	{
		jpeg_destroy_decompress(&s->d);
		free(s);
		p->Internal = NULL;
	}
	return IJL_OK;
}

int ijlRead(JPEG_CORE_PROPERTIES *p, int iotype)
{
	STATE *s = p->Internal;
	struct jpeg_decompress_struct *d;
	if (!s || !p->JPGBytes || (iotype != IJL_JBUFF_READPARAMS && iotype != IJL_JBUFF_READWHOLEIMAGE))
		return IJL_INVALID_JPEG_PROPERTIES;
	d = &s->d;
	if (setjmp(s->jb))
	{
		int err = s->e.msg_code == JERR_NO_SOI ? IJL_ERR_NOT_JPEG : IJL_ERR_DATA;
		jpeg_abort_decompress(d);
		return err;
	}
	jpeg_mem_src(d, p->JPGBytes, (unsigned long)p->JPGSizeBytes);
	jpeg_read_header(d, TRUE);
	p->JPGWidth = d->image_width;
	p->JPGHeight = d->image_height;
	p->JPGChannels = d->num_components;
	if (iotype == IJL_JBUFF_READPARAMS)
	{
		jpeg_abort_decompress(d);
		return IJL_OK;
	}
	if (p->DIBColor == IJL_OTHER && p->DIBChannels == d->num_components)
		d->out_color_space = d->jpeg_color_space; /* the components as stored (BLP: B,G,R,A) */
	else if (p->DIBColor == IJL_BGR && p->DIBChannels == 3)
		d->out_color_space = JCS_EXT_BGR; /* YCbCr or grey expanded to B,G,R */
	else if (p->DIBColor == IJL_RGB && p->DIBChannels == 3)
		d->out_color_space = JCS_RGB;
	else
	{
		jpeg_abort_decompress(d);
		return IJL_INVALID_JPEG_PROPERTIES;
	}
	if (!p->DIBBytes || p->DIBWidth != (int)d->image_width || p->DIBHeight != (int)d->image_height)
	{
		jpeg_abort_decompress(d);
		return IJL_INVALID_JPEG_PROPERTIES;
	}
	jpeg_start_decompress(d);
	while (d->output_scanline < d->output_height)
	{
		JSAMPROW row = p->DIBBytes + (size_t)d->output_scanline * (p->DIBWidth * p->DIBChannels + p->DIBPadBytes);
		jpeg_read_scanlines(d, &row, 1);
	}
	jpeg_finish_decompress(d);
	return IJL_OK;
}

const char *ijlErrorStr(int code)
{
	switch (code)
	{
		case IJL_OK: return "No error";
		case IJL_MEMORY_ERROR: return "Out of memory";
		case IJL_INVALID_JPEG_PROPERTIES: return "Invalid JPEG properties";
		case IJL_ERR_NOT_JPEG: return "Not a JPEG image";
		case IJL_ERR_DATA: return "Bad JPEG data";
		default: return "Unknown error";
	}
}

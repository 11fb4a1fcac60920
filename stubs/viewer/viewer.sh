#!/bin/sh
# Stand-in external viewer for BelneTia (set CustomExternalViewer to this script and
# CurrExternalViewer to 1). It shows nothing: it appends the file it is given, one per line, to
# the log named by BELNETIA_VIEWER_LOG, or ~/belnetia-viewer.log.
echo "$1" >> "${BELNETIA_VIEWER_LOG:-$HOME/belnetia-viewer.log}"

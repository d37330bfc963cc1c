#!/bin/sh
# 启动程序：本项目的 MariaDB 与试用数据（db/setup.sh），再以第一个参数（缺省 admin）为当前用户打开关联基础资料列表；
# 没有显示器时在 Xvfb 中运行。
set -e
cd "$(dirname "$0")"
db/setup.sh
dotnet build src -v q -nologo
unset LC_ALL
export LANG=zh_CN.UTF-8
if [ -n "$DISPLAY" ]; then
  exec mono src/bin/Debug/net48/Demo.exe "${1:-admin}"
fi
exec xvfb-run -a -s "-screen 0 1280x800x24" mono src/bin/Debug/net48/Demo.exe "${1:-admin}"
